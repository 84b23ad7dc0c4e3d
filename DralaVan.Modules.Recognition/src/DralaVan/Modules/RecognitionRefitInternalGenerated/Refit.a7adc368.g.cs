#pragma warning disable 1591

#nullable enable

#region RefitInternalGenerated
namespace DralaVan.Modules.RecognitionRefitInternalGenerated
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.AttributeUsage(global::System.AttributeTargets.Class)]
    [global::System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    sealed class PreserveAttribute : global::System.Attribute
    {
        public PreserveAttribute()
        {
        }
    }
}
#endregion

#region HelperClasses
namespace Refit.Implementation
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::DralaVan.Modules.RecognitionRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude = true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    static class Generated
    {
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::DralaVan.Modules.RecognitionRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanModulesRecognitionServicesIRecognition : global::DralaVan.Modules.Recognition.Services.IRecognition
        {
            readonly global::Refit.IRequestBuilder requestBuilder;

            public global::System.Net.Http.HttpClient? Client { get; }

            public DralaVanModulesRecognitionServicesIRecognition(global::System.Net.Http.HttpClient? client, global::Refit.IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            public global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.Badge>> GetBadges()
            {
                object[] arr = new object[0];
                return (global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.Badge>>)((global::System.Func<global::System.Net.Http.HttpClient?, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetBadges",
                    new global::System.Type[] {  }, null))(Client, arr);
            }

            public global::System.IObservable<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.UserProfile>> GetEmployees(string searchText, int employeeId)
            {
                object?[] arr = new object?[] { searchText, employeeId };
                return (global::System.IObservable<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.UserProfile>>)((global::System.Func<global::System.Net.Http.HttpClient?, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetEmployees",
                    new global::System.Type[] { typeof(string), typeof(int) }, null))(Client, arr);
            }

            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> CreateRecognition(global::DralaVan.Modules.Recognition.Models.PostRecognitionModel recognition)
            {
                object?[] arr = new object?[] { recognition };
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<global::System.Net.Http.HttpClient?, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "CreateRecognition",
                    new global::System.Type[] { typeof(global::DralaVan.Modules.Recognition.Models.PostRecognitionModel) }, null))(Client, arr);
            }

            public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeleteRecognition(int recognitionId)
            {
                object?[] arr = new object?[] { recognitionId };
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<global::System.Net.Http.HttpClient?, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteRecognition",
                    new global::System.Type[] { typeof(int) }, null))(Client, arr);
            }

            public global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.RecognitionModel>> GetAllRecognitionsTask(int limit, int offset, int? recipient, int? user_context)
            {
                object?[] arr = new object?[] { limit, offset, recipient, user_context };
                return (global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.RecognitionModel>>)((global::System.Func<global::System.Net.Http.HttpClient?, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetAllRecognitionsTask",
                    new global::System.Type[] { typeof(int), typeof(int), typeof(int?), typeof(int?) }, null))(Client, arr);
            }

            global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.Badge>> global::DralaVan.Modules.Recognition.Services.IRecognition.GetBadges()
            {
                object[] arr = new object[0];
                var func = (global::System.Func<global::System.Net.Http.HttpClient?, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetBadges",
                    new global::System.Type[] {  }, null);
                return (global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.Badge>>)func(Client, arr);
            }

            global::System.IObservable<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.UserProfile>> global::DralaVan.Modules.Recognition.Services.IRecognition.GetEmployees(string searchText, int employeeId)
            {
                object?[] arr = new object?[] { searchText, employeeId };
                var func = (global::System.Func<global::System.Net.Http.HttpClient?, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetEmployees",
                    new global::System.Type[] { typeof(string), typeof(int) }, null);
                return (global::System.IObservable<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.UserProfile>>)func(Client, arr);
            }

            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Recognition.Services.IRecognition.CreateRecognition(global::DralaVan.Modules.Recognition.Models.PostRecognitionModel recognition)
            {
                object?[] arr = new object?[] { recognition };
                var func = (global::System.Func<global::System.Net.Http.HttpClient?, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "CreateRecognition",
                    new global::System.Type[] { typeof(global::DralaVan.Modules.Recognition.Models.PostRecognitionModel) }, null);
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arr);
            }

            global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Recognition.Services.IRecognition.DeleteRecognition(int recognitionId)
            {
                object?[] arr = new object?[] { recognitionId };
                var func = (global::System.Func<global::System.Net.Http.HttpClient?, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteRecognition",
                    new global::System.Type[] { typeof(int) }, null);
                return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arr);
            }

            global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.RecognitionModel>> global::DralaVan.Modules.Recognition.Services.IRecognition.GetAllRecognitionsTask(int limit, int offset, int? recipient, int? user_context)
            {
                object?[] arr = new object?[] { limit, offset, recipient, user_context };
                var func = (global::System.Func<global::System.Net.Http.HttpClient?, object?[], object>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetAllRecognitionsTask",
                    new global::System.Type[] { typeof(int), typeof(int), typeof(int?), typeof(int?) }, null);
                return (global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.RecognitionModel>>)func(Client, arr);
            }
        }
    }
}
#endregion
