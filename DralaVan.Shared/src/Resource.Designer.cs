namespace DralaVan.Shared;

public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
{
}
