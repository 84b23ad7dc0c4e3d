/*
 * Implements the IGroupPunch service interface by handing each call to Refit's request builder,
 * which turns it into an HTTP request. Each method puts its arguments into an object array in
 * parameter order. It then asks the shared IRequestBuilder for a delegate that matches the
 * method's name and parameter types, runs that delegate with the stored HttpClient, and casts the
 * object it returns to the method's task type. The only state is the client and the builder given
 * to the constructor, and both are fixed from then on. Every operation is written twice, once as a
 * public method and once as an explicit interface implementation, and calls made through an
 * IGroupPunch reference reach the explicit ones.
 */
namespace Refit.Implementation
{
/// <summary>
/// ExcludeFromCodeCoverage, DebuggerNonUserCode and EditorBrowsable(Never) keep this holder out of
/// coverage reports, let the debugger step over it and hide it from editor completion. Being
/// internal and static, the class only serves to nest the implementation type.
/// </summary>
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
[System.Diagnostics.DebuggerNonUserCode]
[global::DralaVan.Modules.GroupPunchRefitInternalGenerated.Preserve]
[global::System.Reflection.Obfuscation(Exclude=true)]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal static class Generated
{
    /// <summary>
    /// This nested type has default private accessibility inside an internal class, so code outside
    /// Generated cannot name it and can refer to it only as IGroupPunch. Those references bind to
    /// the explicit implementations in the lower half of the class.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::DralaVan.Modules.GroupPunchRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    class DralaVanModulesGroupPunchServicesIGroupPunch : global::DralaVan.Modules.GroupPunch.Services.IGroupPunch
    {
        /// <inheritdoc />
        public global::System.Net.Http.HttpClient Client { get; }
        /// <summary>
        /// Every method uses this builder to turn a method name and a parameter type list into a
        /// delegate that performs the request. It is set once in the constructor and never
        /// replaced.
        /// </summary>
        readonly IRequestBuilder requestBuilder;
        
        /// <inheritdoc />
        public DralaVanModulesGroupPunchServicesIGroupPunch(global::System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
        {
            // The client is stored as given, with no null check, and every call passes it to the
            // request delegate. Nothing in this class disposes it, so its lifetime stays with
            // whoever created it.
            Client = client;
            // The builder is not checked either: a null builder shows up only as a
            // NullReferenceException on the first method call, not at construction.
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPunchGroups(int clientId)
        {
            // The arguments go in the same order as the parameter list and the type array below.
            // The int is boxed, so the array holds only object references.
            var arguments = new object[]
            {
                clientId
            };

            // The method name and the type array together must match a method on IGroupPunch
            // exactly, and the lookup uses these rather than the values in arguments. The null
            // third argument supplies no generic type arguments; none of these methods is generic.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetPunchGroups",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            // Invoking the delegate starts the request with Client and arguments. Its object
            // result is cast to the declared task type, so a delegate producing some other task
            // type would throw InvalidCastException here, before any await.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetAllEmployees(int clientId)
        {
            var arguments = new object[]
            {
                clientId
            };

            // This has the same single-int shape as GetPunchGroups, and only the name string
            // differs. A method copied without updating that string would silently look up the
            // other method.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAllEmployees",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            // The raw HttpResponseMessage is handed back, so checking the status and reading the
            // body are left to the caller.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.RecentPunch>> GetRecentPunches(int clientId)
        {
            var arguments = new object[]
            {
                clientId
            };

            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetRecentPunches",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            // Unlike the HttpResponseMessage methods, this task yields a List<RecentPunch> that
            // Refit has already deserialized from the response body, so the caller receives
            // objects rather than a raw response.
            return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.RecentPunch>>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetGroupEmployees(int clientId, global::System.Guid groupId)
        {
            // For example, GetGroupEmployees(42, g) builds {42, g}, boxing the Guid as well.
            // Position 0 pairs with typeof(int) and position 1 with typeof(Guid) in the type
            // array.
            var arguments = new object[]
            {
                clientId, groupId
            };

            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetGroupEmployees",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::System.Guid),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> PostGroup(int clientId, global::DralaVan.Modules.GroupPunch.Models.GroupRequest requestmodel)
        {
            var arguments = new object[]
            {
                clientId, requestmodel
            };

            // The name and the (int, GroupRequest) type list select the PostGroup method; the
            // request model's value plays no part in the lookup.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "PostGroup",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::DralaVan.Modules.GroupPunch.Models.GroupRequest),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> UpsertGroup(int clientId, global::DralaVan.Modules.GroupPunch.Models.GroupRequest requestmodel)
        {
            var arguments = new object[]
            {
                clientId, requestmodel
            };

            // UpsertGroup takes the same (int, GroupRequest) parameters as PostGroup, so the name
            // string is the only thing telling the builder which of the two to use.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "UpsertGroup",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::DralaVan.Modules.GroupPunch.Models.GroupRequest),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> PostGroupEmployees(int clientId, global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.GroupEmployeeRequest> requestmodel)
        {
            // The whole list is a single element of arguments and is not spread across it. A null
            // list still occupies position 1, and the lookup is unaffected because it uses the
            // fixed type array, not runtime values.
            var arguments = new object[]
            {
                clientId, requestmodel
            };

            // The closed generic List<GroupEmployeeRequest> must be listed exactly; any other
            // collection type here would fail to match the interface method's parameter.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "PostGroupEmployees",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.GroupEmployeeRequest>),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetLaborCategories(int clientId)
        {
            var arguments = new object[]
            {
                clientId
            };

            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetLaborCategories",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            // Like the other HttpResponseMessage calls, this gives the caller the response as it
            // arrived, with status handling left to them.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> SumbitGroupPunch(int clientId, global::DralaVan.Modules.GroupPunch.Models.GroupPunchModel groupPunch)
        {
            var arguments = new object[]
            {
                clientId, groupPunch
            };

            // The name string keeps the spelling SumbitGroupPunch because it must equal the
            // interface method's name for the lookup to succeed.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "SumbitGroupPunch",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::DralaVan.Modules.GroupPunch.Models.GroupPunchModel),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.GroupPunchDepartment>> GetDepartments(int clientId)
        {
            var arguments = new object[]
            {
                clientId
            };

            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetDepartments",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            // The department list is deserialized from the response body before the task
            // completes.
            return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.GroupPunchDepartment>>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeleteGroup(int clientId, global::System.Guid groupId)
        {
            var arguments = new object[]
            {
                clientId, groupId
            };

            // DeleteGroup shares the (int, Guid) signature with GetGroupEmployees, so again only
            // the name string tells them apart.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteGroup",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::System.Guid),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeleteGroupEmployee(int clientId, global::System.Guid groupId, long employeeUid)
        {
            // For example, DeleteGroupEmployee(7, g, 1001L) builds {7, g, 1001L}, matching
            // typeof(int), typeof(Guid) and typeof(long) in that order.
            var arguments = new object[]
            {
                clientId, groupId, employeeUid
            };

            // employeeUid is boxed as a long because the parameter is long. An int passed by a
            // caller is widened before boxing, so the boxed value still agrees with typeof(long).
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteGroupEmployee",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::System.Guid), typeof(long),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetActivityTypes(int clientId, long employeeUid)
        {
            var arguments = new object[]
            {
                clientId, employeeUid
            };

            // The (int, long) type list here is the same as for
            // GetWorkLocationsByClientIdAndEmployeeUid, so the name string alone selects the
            // method.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetActivityTypes",
                new global::System.Type[]
                {
                    typeof(int), typeof(long),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations> GetWorkLocationsByClientId(int clientId)
        {
            var arguments = new object[]
            {
                clientId
            };

            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetWorkLocationsByClientId",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            // This task yields a CompanyWorkLocations object deserialized from the response rather
            // than a raw HttpResponseMessage.
            return (global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations> GetWorkLocationsByClientIdAndEmployeeUid(int clientId, long employeeId)
        {
            var arguments = new object[]
            {
                clientId, employeeId
            };

            // The second parameter is named employeeId here, but only its declared type, long,
            // enters the type array; parameter names play no part in the lookup.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetWorkLocationsByClientIdAndEmployeeUid",
                new global::System.Type[]
                {
                    typeof(int), typeof(long),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations>)func(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<bool> GetWorkLocationFeatureFlag(int clientId, string featureFlagName)
        {
            // A null featureFlagName still takes position 1. The lookup is unaffected because it
            // relies on typeof(string) in the type array, not on the runtime value.
            var arguments = new object[]
            {
                clientId, featureFlagName
            };

            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetWorkLocationFeatureFlag",
                new global::System.Type[]
                {
                    typeof(int), typeof(string),
                },
                null
            );

            // The bool result comes from the deserialized response body, not from the HTTP status
            // code.
            return (global::System.Threading.Tasks.Task<bool>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.GetPunchGroups(int clientId)
        {
            // From here on, each interface method is implemented again, explicitly. C# maps calls
            // made through IGroupPunch to these explicit members, so editing a public method above
            // does not change what interface callers get, and the two copies have to be kept in
            // step.
            var arguments = new object[]
            {
                clientId
            };

            // The lookup receives the same name and type list as the public GetPunchGroups, so
            // both copies resolve to one interface method.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetPunchGroups",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.GetAllEmployees(int clientId)
        {
            var arguments = new object[]
            {
                clientId
            };

            // The interface path for GetAllEmployees builds the same one-element array and the
            // same lookup key as its public twin.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetAllEmployees",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.RecentPunch>> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.GetRecentPunches(int clientId)
        {
            var arguments = new object[]
            {
                clientId
            };

            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetRecentPunches",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            // Interface callers receive the deserialized List<RecentPunch>; the cast has to name
            // that exact closed generic type.
            return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.RecentPunch>>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.GetGroupEmployees(int clientId, global::System.Guid groupId)
        {
            var arguments = new object[]
            {
                clientId, groupId
            };

            // Through the interface, GetGroupEmployees pairs clientId and groupId with typeof(int)
            // and typeof(Guid), exactly as in the public copy.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetGroupEmployees",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::System.Guid),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.PostGroup(int clientId, global::DralaVan.Modules.GroupPunch.Models.GroupRequest requestmodel)
        {
            var arguments = new object[]
            {
                clientId, requestmodel
            };

            // The interface PostGroup looks up "PostGroup", not "UpsertGroup", even though the
            // parameter types are identical.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "PostGroup",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::DralaVan.Modules.GroupPunch.Models.GroupRequest),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.UpsertGroup(int clientId, global::DralaVan.Modules.GroupPunch.Models.GroupRequest requestmodel)
        {
            var arguments = new object[]
            {
                clientId, requestmodel
            };

            // The name string is again the only thing separating this from the explicit PostGroup
            // above.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "UpsertGroup",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::DralaVan.Modules.GroupPunch.Models.GroupRequest),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.PostGroupEmployees(int clientId, global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.GroupEmployeeRequest> requestmodel)
        {
            var arguments = new object[]
            {
                clientId, requestmodel
            };

            // The list goes through as one argument with its closed generic type, the same as in
            // the public PostGroupEmployees.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "PostGroupEmployees",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.GroupEmployeeRequest>),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.GetLaborCategories(int clientId)
        {
            var arguments = new object[]
            {
                clientId
            };

            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetLaborCategories",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.SumbitGroupPunch(int clientId, global::DralaVan.Modules.GroupPunch.Models.GroupPunchModel groupPunch)
        {
            var arguments = new object[]
            {
                clientId, groupPunch
            };

            // The name here must also keep the SumbitGroupPunch spelling to match the interface
            // member being implemented.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "SumbitGroupPunch",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::DralaVan.Modules.GroupPunch.Models.GroupPunchModel),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.GroupPunchDepartment>> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.GetDepartments(int clientId)
        {
            var arguments = new object[]
            {
                clientId
            };

            // The explicit GetDepartments uses the same single-int key, and interface callers get
            // the typed department list.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetDepartments",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::DralaVan.Modules.GroupPunch.Models.GroupPunchDepartment>>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.DeleteGroup(int clientId, global::System.Guid groupId)
        {
            var arguments = new object[]
            {
                clientId, groupId
            };

            // The explicit DeleteGroup keeps the (int, Guid) order; swapping the entries in either
            // the argument array or the type array would break the pairing.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteGroup",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::System.Guid),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.DeleteGroupEmployee(int clientId, global::System.Guid groupId, long employeeUid)
        {
            var arguments = new object[]
            {
                clientId, groupId, employeeUid
            };

            // All three values keep their declared order: int client, Guid group, long employee.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "DeleteGroupEmployee",
                new global::System.Type[]
                {
                    typeof(int), typeof(global::System.Guid), typeof(long),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.GetActivityTypes(int clientId, long employeeUid)
        {
            var arguments = new object[]
            {
                clientId, employeeUid
            };

            // The explicit GetActivityTypes boxes employeeUid as a long, consistent with
            // typeof(long) in its type array.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetActivityTypes",
                new global::System.Type[]
                {
                    typeof(int), typeof(long),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.GetWorkLocationsByClientId(int clientId)
        {
            var arguments = new object[]
            {
                clientId
            };

            // The explicit work-locations lookup by client alone uses one int argument and yields
            // CompanyWorkLocations.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetWorkLocationsByClientId",
                new global::System.Type[]
                {
                    typeof(int),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.GetWorkLocationsByClientIdAndEmployeeUid(int clientId, long employeeId)
        {
            var arguments = new object[]
            {
                clientId, employeeId
            };

            // This shares (int, long) with GetActivityTypes, so its distinct name string is what
            // selects the work-locations method.
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetWorkLocationsByClientIdAndEmployeeUid",
                new global::System.Type[]
                {
                    typeof(int), typeof(long),
                },
                null
            );

            return (global::System.Threading.Tasks.Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations>)func(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<bool> global::DralaVan.Modules.GroupPunch.Services.IGroupPunch.GetWorkLocationFeatureFlag(int clientId, string featureFlagName)
        {
            var arguments = new object[]
            {
                clientId, featureFlagName
            };

            // The feature flag name is sent as the string argument, and lookup relies only on
            // typeof(string).
            var func = requestBuilder.BuildRestResultFuncForMethod(
                "GetWorkLocationFeatureFlag",
                new global::System.Type[]
                {
                    typeof(int), typeof(string),
                },
                null
            );

            // Interface callers receive a Task<bool>; a delegate yielding any other task type
            // would make this cast throw InvalidCastException.
            return (global::System.Threading.Tasks.Task<bool>)func(Client, arguments);
        }
    }
}
}
