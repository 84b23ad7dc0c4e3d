/*
 * Turns calls on the IPay interface into Refit HTTP requests. Every public method packs its
 * parameters into an object array and asks the injected IRequestBuilder for the request function
 * that matches the method's name and parameter types. It then invokes that function with the
 * shared HttpClient and the array, and casts what comes back to Task<HttpResponseMessage>. The
 * client and builder are set once in the constructor and shared by every call. No method awaits or
 * inspects the response, so status checks and reading the body are left to callers. The explicit
 * IPay members at the end forward to the public methods, so calls through the interface run the
 * same code.
 */
namespace Refit.Implementation;

#nullable enable
/// <inheritdoc />
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
[global::System.Diagnostics.DebuggerNonUserCode]
[global::DralaVan.Modules.PayRefitInternalGenerated.Preserve]
[global::System.Reflection.Obfuscation(Exclude=true)]
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal static class Generated
{
    /// <summary>
    /// The class has no access modifier, so it is private to Generated and other code can name it
    /// only as the IPay it implements. The attributes keep it out of coverage, make the debugger
    /// step over it, and hide it from editor completion.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::DralaVan.Modules.PayRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    class DralaVanModulesPayServicesIPay : global::DralaVan.Modules.Pay.Services.IPay
    {
        /// <inheritdoc />
        public global::System.Net.Http.HttpClient Client { get; }
        /// <summary>
        /// Every method calls BuildRestResultFuncForMethod on this builder, at the moment of the
        /// call. Being readonly, it cannot be swapped after construction, so all calls on one
        /// instance share the same builder.
        /// </summary>
        readonly IRequestBuilder requestBuilder;

        /// <inheritdoc />
        public DralaVanModulesPayServicesIPay(global::System.Net.Http.HttpClient client, IRequestBuilder requestBuilder)
        {
            // Client is handed to each request function and is also exposed as a property. Refit
            // joins the relative routes declared on IPay onto this client's BaseAddress.
            Client = client;
            // There is no null check here. A null builder shows up as a NullReferenceException at
            // the first method call, not at construction.
            this.requestBuilder = requestBuilder;
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPayStubs(string clientId, string empUid, string startDate, string endDate, bool enablePaging)
        {
            // The values follow the order of GetPayStubs's parameters, because the request
            // function binds array entries by position. Reordering the array without reordering
            // the type list and the interface would put startDate where endDate belongs.
            // enablePaging is boxed as a bool.
            var arguments =  new object[] { clientId, empUid, startDate, endDate, enablePaging };

            // The name plus the five-type array picks out the interface method. The returned
            // object is cast to Func<HttpClient, object[], object> and invoked at once, and its
            // result is cast to Task<HttpResponseMessage>. If either cast does not hold, an
            // InvalidCastException is thrown here before any request goes out.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetPayStubs", new global::System.Type[]{ typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetTaxDocuments(int clientId, long empUid)
        {
            // clientId and empUid are an int and a long boxed into object slots. The request
            // function formats them into the zallariaId and employeeUid query values.
            var arguments =  new object[] { clientId, empUid };

            // The type list must read int then long, exactly as IPay declares it. A list of two
            // longs would not match the declared signature.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetTaxDocuments", new global::System.Type[]{ typeof(int), typeof(long) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetHistoryStubDetails(string clientId, string empUid, string payStubUid)
        {
            // payStubUid comes last in the array but lands in the path segment before the query.
            // Where a value goes is decided by the placeholder names in the route, not by its
            // position here.
            var arguments =  new object[] { clientId, empUid, payStubUid };

            // With clientId "12", empUid "7" and payStubUid "abc", the route becomes
            // /api/v1/paystubs/abc?zallariaId=12&employeeUid=7.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetHistoryStubDetails", new global::System.Type[]{ typeof(string), typeof(string), typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPayStubDocument(string clientId, string empUid, string checkDate, string processDate, string checkType)
        {
            // All five values are strings, so nothing is boxed. checkDate, processDate and
            // checkType are sent as the caller formatted them, with no parsing or checks here.
            var arguments =  new object[] { clientId, empUid, checkDate, processDate, checkType };

            // Five string types tell this method apart from GetPayStubDocuments, which takes three
            // strings on a different route.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetPayStubDocument", new global::System.Type[]{ typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetYearToDateHistory(int clientId, long empUid, string checkDate)
        {
            // The array mixes two boxed numbers with a string reference. A null checkDate is
            // stored as a null entry.
            var arguments =  new object[] { clientId, empUid, checkDate };

            // The type list int, long, string matches GetEmployeeTaxWithholdingHistory as well, so
            // the method name is what tells the two apart.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetYearToDateHistory", new global::System.Type[]{ typeof(int), typeof(long), typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> ShouldChallenge()
        {
            // An empty array is still passed, because the request function takes an argument array
            // even for a method with no parameters.
            var arguments =  new object[] {  };

            // The empty Type array selects the parameterless ShouldChallenge. Its GET route has no
            // placeholders to fill.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("ShouldChallenge", new global::System.Type[]{  })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> VerifyChallenge(global::DralaVan.Modules.Pay.Models.StepupChallengeModel model)
        {
            // model is stored by reference. Any null check is left to the request function.
            var arguments =  new object[] { model };

            // VerifyChallenge and VerifyChallengeDirectDeposit take the same model type, so only
            // the name passed here decides which POST route is used.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("VerifyChallenge", new global::System.Type[]{ typeof(global::DralaVan.Modules.Pay.Models.StepupChallengeModel) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> ShouldChallengeDirectDeposit(int clientId, long employeeUid)
        {
            // employeeUid is a long here, while GetEmployeeHasPendingCheckpoints takes a string
            // employeeUid. Each method's own types have to appear in its type list.
            var arguments =  new object[] { clientId, employeeUid };

            // The type list int, long is shared by several methods in this class, so the name
            // string is the only thing that separates them.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("ShouldChallengeDirectDeposit", new global::System.Type[]{ typeof(int), typeof(long) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> VerifyChallengeDirectDeposit(global::DralaVan.Modules.Pay.Models.StepupChallengeModel model)
        {
            // Same single-model shape as VerifyChallenge. Only the method name differs.
            var arguments =  new object[] { model };

            // Selects the direct deposit step-up POST route by name. The model is the only
            // argument.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("VerifyChallengeDirectDeposit", new global::System.Type[]{ typeof(global::DralaVan.Modules.Pay.Models.StepupChallengeModel) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPaperlessDocuments(string guid, string consentYear)
        {
            // Both values are strings. IPay renames them to user-guid and consent-year with
            // AliasAs, so those names, not guid and consentYear, are the ones the request carries.
            var arguments =  new object[] { guid, consentYear };

            // GetPaperlessDocuments and SubmitPaperlessDocuments share one POST route. Here they
            // are told apart by name and by the second type, which is string for this method and
            // PaperLessOptionsModel for the other.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetPaperlessDocuments", new global::System.Type[]{ typeof(string), typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> SubmitPaperlessDocuments(string guid, global::DralaVan.Modules.Pay.Models.PaperLessOptionsModel paperLessOptionsModel)
        {
            // guid is aliased to user-guid on the interface, while the options model is passed
            // through as an object.
            var arguments =  new object[] { guid, paperLessOptionsModel };

            // The type list string, PaperLessOptionsModel must match the interface exactly, or the
            // method will not be found.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("SubmitPaperlessDocuments", new global::System.Type[]{ typeof(string), typeof(global::DralaVan.Modules.Pay.Models.PaperLessOptionsModel) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> ViewPaperlessDocument(int clientId, long empUid)
        {
            // The ids are boxed as int and long and fill the zallariaId and employeeUid query keys
            // of the W-2 document route.
            var arguments =  new object[] { clientId, empUid };

            // It has the same int, long shape as GetTaxDocuments, but the name leads to the
            // paperless route instead.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("ViewPaperlessDocument", new global::System.Type[]{ typeof(int), typeof(long) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetFeatureFlag(string featureName)
        {
            // This is the one-argument GetFeatureFlag. Its route fixes clientId at 1, so only
            // featureName is passed, and it fills the path segment.
            var arguments =  new object[] { featureName };

            // The single string type is what separates this overload from GetFeatureFlag(int,
            // string), because the name alone matches both.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetFeatureFlag", new global::System.Type[]{ typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetFeatureFlag(int clientId, string featureName)
        {
            // clientId comes first to match the int, string signature. Here it fills the clientId
            // query value instead of the fixed 1.
            var arguments =  new object[] { clientId, featureName };

            // The int, string type list picks the two-argument overload. Passing only string would
            // reach the fixed-client route instead.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetFeatureFlag", new global::System.Type[]{ typeof(int), typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetWithholdingTaxesFeatureFlag(string featureName)
        {
            // featureName is the only value. The client in the route is fixed.
            var arguments =  new object[] { featureName };

            // This method requests the same route as GetFeatureFlag(string). Only the method name
            // passed here differs.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetWithholdingTaxesFeatureFlag", new global::System.Type[]{ typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPayStubDocuments(string clientId, string empUid, string currentDate)
        {
            // currentDate is a string sent as given. The route sits under version3, apart from
            // GetPayStubDocument.
            var arguments =  new object[] { clientId, empUid, currentDate };

            // Three string types match the interface, and this list is shared with
            // GetHistoryStubDetails, so the name decides between them.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetPayStubDocuments", new global::System.Type[]{ typeof(string), typeof(string), typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetGlobalTaxWithholding(string taxCode)
        {
            // taxCode is the only value, and it fills the taxCode query key.
            var arguments =  new object[] { taxCode };

            // A single string type. GetSystemLookUpConstants and GetRoutingNumberData have the
            // same shape and differ only by name.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetGlobalTaxWithholding", new global::System.Type[]{ typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetEmployeeTaxWithholdingHistory(int clientId, long empUid, string taxUid)
        {
            // clientId, empUid and taxUid fill the zallariaId, employeeUid and taxUid keys of the
            // pending withholding list route.
            var arguments =  new object[] { clientId, empUid, taxUid };

            // The type list int, long, string must follow the declared order.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeTaxWithholdingHistory", new global::System.Type[]{ typeof(int), typeof(long), typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeleteTaxWithholdingHistory(global::DralaVan.Modules.Pay.Models.EmployeeTaxWithholding employeeTaxWithholding)
        {
            // The whole withholding model is the only argument. IPay marks it as the body of a
            // DELETE.
            var arguments =  new object[] { employeeTaxWithholding };

            // The type list names EmployeeTaxWithholding, not the UpdateEmployeeTaxWithholding
            // that SaveWithholding uses. Mixing up the two would not match this method.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("DeleteTaxWithholdingHistory", new global::System.Type[]{ typeof(global::DralaVan.Modules.Pay.Models.EmployeeTaxWithholding) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetEmployeeStateAndFederalTaxes(int clientId, long empUid)
        {
            // The int and long ids are boxed. There is no date or tax key, unlike the history and
            // list calls.
            var arguments =  new object[] { clientId, empUid };

            // This resolves to the bare withholdingtaxes route with two query values.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeStateAndFederalTaxes", new global::System.Type[]{ typeof(int), typeof(long) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetEmployeeHasPendingCheckpoints(string employeeUid)
        {
            // employeeUid is a string here and fills a path segment, not a query key.
            var arguments =  new object[] { employeeUid };

            // A single string type list, told apart from the other single-string methods by name.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeHasPendingCheckpoints", new global::System.Type[]{ typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetUpdateRequestDetails(string workflowType, global::System.Nullable<global::System.Guid> employeeUid, global::System.Nullable<global::System.Guid> checkpointInstanceUid)
        {
            // A Guid? with no value boxes to null, so an empty employeeUid or
            // checkpointInstanceUid becomes a null entry in the array rather than a boxed default
            // Guid.
            var arguments =  new object[] { workflowType, employeeUid, checkpointInstanceUid };

            // The entries must stay typeof(Nullable<Guid>). Plain typeof(Guid) would not match the
            // Guid? parameters IPay declares.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetUpdateRequestDetails", new global::System.Type[]{ typeof(string), typeof(global::System.Nullable<global::System.Guid>), typeof(global::System.Nullable<global::System.Guid>) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeletePendingRequest(global::System.Nullable<global::System.Guid> employeeUid, string workflowType, global::System.Nullable<global::System.Guid> checkpointInstanceUid, global::DralaVan.Modules.Pay.Models.CancelChangeRequestPayload payload)
        {
            // The order employeeUid, workflowType, checkpointInstanceUid, payload follows the
            // parameter list. checkpointInstanceUid feeds the workflowCheckpointInstanceUid query
            // key, and payload is named in no placeholder.
            var arguments =  new object[] { employeeUid, workflowType, checkpointInstanceUid, payload };

            // Four types, two of them nullable Guid. Despite the method's name, the interface
            // route is a POST.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("DeletePendingRequest", new global::System.Type[]{ typeof(global::System.Nullable<global::System.Guid>), typeof(string), typeof(global::System.Nullable<global::System.Guid>), typeof(global::DralaVan.Modules.Pay.Models.CancelChangeRequestPayload) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> SaveWithholding(global::DralaVan.Modules.Pay.Models.UpdateEmployeeTaxWithholding employeeTaxWithholding)
        {
            // The update model is the only value.
            var arguments =  new object[] { employeeTaxWithholding };

            // The type UpdateEmployeeTaxWithholding is what separates this method from
            // DeleteTaxWithholdingHistory's EmployeeTaxWithholding.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("SaveWithholding", new global::System.Type[]{ typeof(global::DralaVan.Modules.Pay.Models.UpdateEmployeeTaxWithholding) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPensionTypes()
        {
            // No parameters, so the array is empty.
            var arguments =  new object[] {  };

            // The empty type list and this name select the pension types GET.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetPensionTypes", new global::System.Type[]{  })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetTurboTaxDateRange()
        {
            // It is parameterless like GetPensionTypes, so the array is empty.
            var arguments =  new object[] {  };

            // An empty type list. Only the name separates this method from the other parameterless
            // calls.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetTurboTaxDateRange", new global::System.Type[]{  })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPaystubsToCompare(global::System.Guid employeeId, global::System.Guid fromPaystubId, global::System.Guid toPaystubId)
        {
            // All three ids are non-nullable Guids, so they are boxed as values and are never null
            // entries.
            var arguments =  new object[] { employeeId, fromPaystubId, toPaystubId };

            // Three Guid types. This is the only method here whose parameters are all plain Guids.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetPaystubsToCompare", new global::System.Type[]{ typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetDirectDepositAccounts(int clientId, long employeeId)
        {
            // The int and long ids fill the lowercase direct deposit query keys.
            var arguments =  new object[] { clientId, employeeId };

            // int, long is shared with several other methods, so the name decides.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetDirectDepositAccounts", new global::System.Type[]{ typeof(int), typeof(long) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetDirectDepositAccountNumber(int clientId, long employeeId, string accountUid)
        {
            // accountUid is a string and goes into the accountuid query key along with the two
            // numeric ids.
            var arguments =  new object[] { clientId, employeeId, accountUid };

            // The int, long, string order must match the interface.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetDirectDepositAccountNumber", new global::System.Type[]{ typeof(int), typeof(long), typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetSystemLookUpConstants(string columnCode)
        {
            // columnCode is sent as the caller gives it.
            var arguments =  new object[] { columnCode };

            // A single string type, selected by name.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetSystemLookUpConstants", new global::System.Type[]{ typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetRoutingNumberData(string routingNumber)
        {
            // As a string, routingNumber is sent exactly as the text it holds, with any leading
            // zeros kept.
            var arguments =  new object[] { routingNumber };

            // Selects the routing lookup GET by name.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetRoutingNumberData", new global::System.Type[]{ typeof(string) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> SaveDirectDeposit(global::DralaVan.Modules.Pay.Models.DirectDeposit directDeposit)
        {
            // SaveDirectDeposit and UpdateDirectDeposit take the same DirectDeposit model.
            var arguments =  new object[] { directDeposit };

            // This method resolves to the POST on the direct deposit route. UpdateDirectDeposit
            // reaches the same path with PUT.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("SaveDirectDeposit", new global::System.Type[]{ typeof(global::DralaVan.Modules.Pay.Models.DirectDeposit) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> UpdateDirectDeposit(global::DralaVan.Modules.Pay.Models.DirectDeposit directDeposit)
        {
            // The same model type as SaveDirectDeposit.
            var arguments =  new object[] { directDeposit };

            // The name selects the PUT route, and the type list is identical to that of
            // SaveDirectDeposit.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("UpdateDirectDeposit", new global::System.Type[]{ typeof(global::DralaVan.Modules.Pay.Models.DirectDeposit) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetDirectDepositDeduction(int clientId, long? employeeId)
        {
            // employeeId is a long?, so a missing id boxes to a null entry instead of 0.
            var arguments =  new object[] { clientId, employeeId };

            // typeof(long?) must stay nullable to match the declared parameter.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetDirectDepositDeduction", new global::System.Type[]{ typeof(int), typeof(long?) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeactivateDirectDeposits(global::DralaVan.Modules.Pay.Models.DirectDeposit directDepositModel)
        {
            // The DirectDeposit model is the only value. DeleteDirectDepositAccount has the same
            // shape.
            var arguments =  new object[] { directDepositModel };

            // Selects the deactivate POST by name.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("DeactivateDirectDeposits", new global::System.Type[]{ typeof(global::DralaVan.Modules.Pay.Models.DirectDeposit) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> DeleteDirectDepositAccount(global::DralaVan.Modules.Pay.Models.DirectDeposit directDepositModel)
        {
            // The same single-model shape as DeactivateDirectDeposits.
            var arguments =  new object[] { directDepositModel };

            // Selects the delete POST, which IPay declares as a POST, not a DELETE.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("DeleteDirectDepositAccount", new global::System.Type[]{ typeof(global::DralaVan.Modules.Pay.Models.DirectDeposit) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetMultiplePendingCheckpoint(int clientId, long? employeeId)
        {
            // A null employeeId becomes a null entry. clientId is always a boxed int.
            var arguments =  new object[] { clientId, employeeId };

            // The int, long? list is shared with GetDirectDepositDeduction, so the name decides.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetMultiplePendingCheckpoint", new global::System.Type[]{ typeof(int), typeof(long?) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetDirectDepositCheckpointState(string workflowType, int clientId, long? employeeId, global::System.Nullable<global::System.Guid> checkpointInstanceUid)
        {
            // Four values. Both employeeId and checkpointInstanceUid may be null entries when the
            // caller passes no value.
            var arguments =  new object[] { workflowType, clientId, employeeId, checkpointInstanceUid };

            // The order string, int, long?, Guid? follows the parameter list. In the route,
            // employeeId fills the lowercase employeeuid key.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetDirectDepositCheckpointState", new global::System.Type[]{ typeof(string), typeof(int), typeof(long?), typeof(global::System.Nullable<global::System.Guid>) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> CancelDirectDepositPendingRequest(string workflowType, int clientId, long? employeeId, global::System.Nullable<global::System.Guid> checkpointInstanceUid, global::DralaVan.Modules.Pay.Models.CancelChangeRequestPayload payload)
        {
            // Five values with payload last. Apart from payload, the nullable entries behave as in
            // GetDirectDepositCheckpointState.
            var arguments =  new object[] { workflowType, clientId, employeeId, checkpointInstanceUid, payload };

            // The type list adds CancelChangeRequestPayload to the four types of
            // GetDirectDepositCheckpointState.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("CancelDirectDepositPendingRequest", new global::System.Type[]{ typeof(string), typeof(int), typeof(long?), typeof(global::System.Nullable<global::System.Guid>), typeof(global::DralaVan.Modules.Pay.Models.CancelChangeRequestPayload) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> ConfirmReviewDirectDeposit(int clientId, long? employeeUid, global::System.Nullable<global::System.Guid> verificationReferenceId)
        {
            // A missing employeeUid or verificationReferenceId becomes a null entry in the array.
            var arguments =  new object[] { clientId, employeeUid, verificationReferenceId };

            // ConfirmReviewDirectDeposit and CancelReviewDirectDeposit have identical type lists,
            // so this name alone picks the confirm route.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("ConfirmReviewDirectDeposit", new global::System.Type[]{ typeof(int), typeof(long?), typeof(global::System.Nullable<global::System.Guid>) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> CancelReviewDirectDeposit(int clientId, long? employeeUid, global::System.Nullable<global::System.Guid> verificationReferenceId)
        {
            // The same three values as ConfirmReviewDirectDeposit.
            var arguments =  new object[] { clientId, employeeUid, verificationReferenceId };

            // The name selects the cancel route. Changing it to the confirm name would post a
            // confirm instead.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("CancelReviewDirectDeposit", new global::System.Type[]{ typeof(int), typeof(long?), typeof(global::System.Nullable<global::System.Guid>) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        public global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> GetPayrates(int companyId, int clientId, long? employeeId)
        {
            // companyId fills the path segment, while clientId and employeeId fill query keys.
            var arguments =  new object[] { companyId, clientId, employeeId };

            // With companyId 5, clientId 12 and employeeId 7, the route becomes
            // /api/v1/payrates/list/5?zallariaId=12&employeeUid=7.
            return (global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage>)((global::System.Func<System.Net.Http.HttpClient, object[], object>)requestBuilder.BuildRestResultFuncForMethod("GetPayrates", new global::System.Type[]{ typeof(int), typeof(int), typeof(long?) })).Invoke(Client, arguments);
        }

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetPayStubs(string clientId, string empUid, string startDate, string endDate, bool enablePaging)
            => GetPayStubs(clientId, empUid, startDate, endDate, enablePaging);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetTaxDocuments(int clientId, long empUid)
            => GetTaxDocuments(clientId, empUid);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetHistoryStubDetails(string clientId, string empUid, string payStubUid)
            => GetHistoryStubDetails(clientId, empUid, payStubUid);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetPayStubDocument(string clientId, string empUid, string checkDate, string processDate, string checkType)
            => GetPayStubDocument(clientId, empUid, checkDate, processDate, checkType);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetYearToDateHistory(int clientId, long empUid, string checkDate)
            => GetYearToDateHistory(clientId, empUid, checkDate);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.ShouldChallenge()
            => ShouldChallenge();

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.VerifyChallenge(global::DralaVan.Modules.Pay.Models.StepupChallengeModel model)
            => VerifyChallenge(model);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.ShouldChallengeDirectDeposit(int clientId, long employeeUid)
            => ShouldChallengeDirectDeposit(clientId, employeeUid);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.VerifyChallengeDirectDeposit(global::DralaVan.Modules.Pay.Models.StepupChallengeModel model)
            => VerifyChallengeDirectDeposit(model);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetPaperlessDocuments(string guid, string consentYear)
            => GetPaperlessDocuments(guid, consentYear);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.SubmitPaperlessDocuments(string guid, global::DralaVan.Modules.Pay.Models.PaperLessOptionsModel paperLessOptionsModel)
            => SubmitPaperlessDocuments(guid, paperLessOptionsModel);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.ViewPaperlessDocument(int clientId, long empUid)
            => ViewPaperlessDocument(clientId, empUid);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetFeatureFlag(string featureName)
            => GetFeatureFlag(featureName);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetFeatureFlag(int clientId, string featureName)
            => GetFeatureFlag(clientId, featureName);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetWithholdingTaxesFeatureFlag(string featureName)
            => GetWithholdingTaxesFeatureFlag(featureName);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetPayStubDocuments(string clientId, string empUid, string currentDate)
            => GetPayStubDocuments(clientId, empUid, currentDate);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetGlobalTaxWithholding(string taxCode)
            => GetGlobalTaxWithholding(taxCode);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetEmployeeTaxWithholdingHistory(int clientId, long empUid, string taxUid)
            => GetEmployeeTaxWithholdingHistory(clientId, empUid, taxUid);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.DeleteTaxWithholdingHistory(global::DralaVan.Modules.Pay.Models.EmployeeTaxWithholding employeeTaxWithholding)
            => DeleteTaxWithholdingHistory(employeeTaxWithholding);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetEmployeeStateAndFederalTaxes(int clientId, long empUid)
            => GetEmployeeStateAndFederalTaxes(clientId, empUid);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetEmployeeHasPendingCheckpoints(string employeeUid)
            => GetEmployeeHasPendingCheckpoints(employeeUid);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetUpdateRequestDetails(string workflowType, global::System.Nullable<global::System.Guid> employeeUid, global::System.Nullable<global::System.Guid> checkpointInstanceUid)
            => GetUpdateRequestDetails(workflowType, employeeUid, checkpointInstanceUid);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.DeletePendingRequest(global::System.Nullable<global::System.Guid> employeeUid, string workflowType, global::System.Nullable<global::System.Guid> checkpointInstanceUid, global::DralaVan.Modules.Pay.Models.CancelChangeRequestPayload payload)
            => DeletePendingRequest(employeeUid, workflowType, checkpointInstanceUid, payload);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.SaveWithholding(global::DralaVan.Modules.Pay.Models.UpdateEmployeeTaxWithholding employeeTaxWithholding)
            => SaveWithholding(employeeTaxWithholding);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetPensionTypes()
            => GetPensionTypes();

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetTurboTaxDateRange()
            => GetTurboTaxDateRange();

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetPaystubsToCompare(global::System.Guid employeeId, global::System.Guid fromPaystubId, global::System.Guid toPaystubId)
            => GetPaystubsToCompare(employeeId, fromPaystubId, toPaystubId);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetDirectDepositAccounts(int clientId, long employeeId)
            => GetDirectDepositAccounts(clientId, employeeId);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetDirectDepositAccountNumber(int clientId, long employeeId, string accountUid)
            => GetDirectDepositAccountNumber(clientId, employeeId, accountUid);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetSystemLookUpConstants(string columnCode)
            => GetSystemLookUpConstants(columnCode);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetRoutingNumberData(string routingNumber)
            => GetRoutingNumberData(routingNumber);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.SaveDirectDeposit(global::DralaVan.Modules.Pay.Models.DirectDeposit directDeposit)
            => SaveDirectDeposit(directDeposit);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.UpdateDirectDeposit(global::DralaVan.Modules.Pay.Models.DirectDeposit directDeposit)
            => UpdateDirectDeposit(directDeposit);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetDirectDepositDeduction(int clientId, long? employeeId)
            => GetDirectDepositDeduction(clientId, employeeId);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.DeactivateDirectDeposits(global::DralaVan.Modules.Pay.Models.DirectDeposit directDepositModel)
            => DeactivateDirectDeposits(directDepositModel);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.DeleteDirectDepositAccount(global::DralaVan.Modules.Pay.Models.DirectDeposit directDepositModel)
            => DeleteDirectDepositAccount(directDepositModel);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetMultiplePendingCheckpoint(int clientId, long? employeeId)
            => GetMultiplePendingCheckpoint(clientId, employeeId);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetDirectDepositCheckpointState(string workflowType, int clientId, long? employeeId, global::System.Nullable<global::System.Guid> checkpointInstanceUid)
            => GetDirectDepositCheckpointState(workflowType, clientId, employeeId, checkpointInstanceUid);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.CancelDirectDepositPendingRequest(string workflowType, int clientId, long? employeeId, global::System.Nullable<global::System.Guid> checkpointInstanceUid, global::DralaVan.Modules.Pay.Models.CancelChangeRequestPayload payload)
            => CancelDirectDepositPendingRequest(workflowType, clientId, employeeId, checkpointInstanceUid, payload);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.ConfirmReviewDirectDeposit(int clientId, long? employeeUid, global::System.Nullable<global::System.Guid> verificationReferenceId)
            => ConfirmReviewDirectDeposit(clientId, employeeUid, verificationReferenceId);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.CancelReviewDirectDeposit(int clientId, long? employeeUid, global::System.Nullable<global::System.Guid> verificationReferenceId)
            => CancelReviewDirectDeposit(clientId, employeeUid, verificationReferenceId);

        /// <inheritdoc />
        global::System.Threading.Tasks.Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.Pay.Services.IPay.GetPayrates(int companyId, int clientId, long? employeeId)
            => GetPayrates(companyId, clientId, employeeId);
    }
}
