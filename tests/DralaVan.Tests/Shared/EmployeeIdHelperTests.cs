using DralaVan.Shared.Helpers;

namespace DralaVan.Tests.Shared;

public class EmployeeIdHelperTests
{
    [Fact]
    public void NewGuid_PacksUidAndClientId_OrEmptyWhenEitherIsMissing()
    {
        var guid = EmployeeIdHelper.NewGuid(0x0102030405060708, 0x0A0B0C0D);
        var bytes = guid.ToByteArray();
        Assert.Equal(0x0102030405060708, BitConverter.ToInt64(bytes, 0));
        Assert.Equal(0x0A0B0C0D, BitConverter.ToInt32(bytes, 12));
        Assert.Equal(Guid.Empty, EmployeeIdHelper.NewGuid(null, 5));
        Assert.Equal(Guid.Empty, EmployeeIdHelper.NewGuid(5, null));
    }
}
