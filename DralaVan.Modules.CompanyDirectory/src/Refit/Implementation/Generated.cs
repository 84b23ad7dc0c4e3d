/*
 * Implements ICompanyDirectory over Refit by turning each interface call into an HTTP request.
 * Each method packs its parameters into an object array and asks the shared IRequestBuilder for
 * the request function matching the method's name and parameter types. It then runs that function
 * against the stored HttpClient. The result is a Task of the raw HttpResponseMessage, so reading
 * the body and checking the status are left to the caller. Every operation exists twice, as a
 * public method and as an explicit interface implementation, with the same body.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Refit;

namespace Refit.Implementation
{
    /// <inheritdoc />
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::DralaVan.Modules.CompanyDirectoryRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static class Generated
    {
        /// <inheritdoc />
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::DralaVan.Modules.CompanyDirectoryRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class DralaVanModulesCompanyDirectoryServicesICompanyDirectory : global::DralaVan.Modules.CompanyDirectory.Services.ICompanyDirectory
        {
            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Set once in the constructor and used by every call to resolve the request function
            /// for a method name and parameter-type list.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanModulesCompanyDirectoryServicesICompanyDirectory(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Each request function receives this HttpClient to send with, so its base address
                // and default headers apply to all four operations.
                Client = client;
                this.requestBuilder = requestBuilder;
            }

                    /// <inheritdoc />
                    public Task<HttpResponseMessage> GetCompanyDirectoryConfiguration(string companyId)
                    {
                        // The array order must match the interface method's parameter order, since
                        // the request function reads the entries by position.
                        var arguments = new object[] { companyId };
                        // The name and Type array together select the interface method, so both
                        // must change with the interface signature or the lookup fails. The
                        // delegate returns object, which is cast here to the declared Task type.
                        return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCompanyDirectoryConfiguration", new Type[] { typeof(string)} )(Client, arguments);
                    }

                    /// <inheritdoc />
                    public Task<HttpResponseMessage> GetEmployeeProfile(string employeeId)
                    {
                        var arguments = new object[] { employeeId };
                        return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeProfile", new Type[] { typeof(string)} )(Client, arguments);
                    }

                    /// <inheritdoc />
                    public Task<HttpResponseMessage> GetCompanyDirectory(string companyId, string pageNumber)
                    {
                        // Two entries, companyId then pageNumber, match the two typeof(string)
                        // entries in the lookup below. pageNumber travels as a string, so nothing
                        // here checks that it is numeric.
                        var arguments = new object[] { companyId, pageNumber };
                        return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCompanyDirectory", new Type[] { typeof(string), typeof(string)} )(Client, arguments);
                    }

                    /// <inheritdoc />
                    public Task<HttpResponseMessage> SearchEmployeeDirectory(string companyId, string searchTerm)
                    {
                        var arguments = new object[] { companyId, searchTerm };
                        return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("SearchEmployeeDirectory", new Type[] { typeof(string), typeof(string)} )(Client, arguments);
                    }

                    /// <inheritdoc />
                    Task<HttpResponseMessage> global::DralaVan.Modules.CompanyDirectory.Services.ICompanyDirectory.GetCompanyDirectoryConfiguration(string companyId)
                    {
                        // Calls through an ICompanyDirectory reference land in these explicit
                        // implementations rather than the public methods above, because C# prefers
                        // the explicit one when both exist. Edits must go to both copies to keep
                        // them alike.
                        var arguments = new object[] { companyId };
                        return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCompanyDirectoryConfiguration", new Type[] { typeof(string)} )(Client, arguments);
                    }

                    /// <inheritdoc />
                    Task<HttpResponseMessage> global::DralaVan.Modules.CompanyDirectory.Services.ICompanyDirectory.GetEmployeeProfile(string employeeId)
                    {
                        var arguments = new object[] { employeeId };
                        return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeProfile", new Type[] { typeof(string)} )(Client, arguments);
                    }

                    /// <inheritdoc />
                    Task<HttpResponseMessage> global::DralaVan.Modules.CompanyDirectory.Services.ICompanyDirectory.GetCompanyDirectory(string companyId, string pageNumber)
                    {
                        var arguments = new object[] { companyId, pageNumber };
                        return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCompanyDirectory", new Type[] { typeof(string), typeof(string)} )(Client, arguments);
                    }

                    /// <inheritdoc />
                    Task<HttpResponseMessage> global::DralaVan.Modules.CompanyDirectory.Services.ICompanyDirectory.SearchEmployeeDirectory(string companyId, string searchTerm)
                    {
                        // Repeats SearchEmployeeDirectory so interface callers send the same
                        // request as the public method.
                        var arguments = new object[] { companyId, searchTerm };
                        return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("SearchEmployeeDirectory", new Type[] { typeof(string), typeof(string)} )(Client, arguments);
                    }
            }
    }
}
