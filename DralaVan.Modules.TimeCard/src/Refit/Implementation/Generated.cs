/*
 * Implements three HTTP client interfaces for employee management, time cards and time punches by
 * turning each method call into a request made through Refit's IRequestBuilder. Each of the three
 * nested classes gets an HttpClient and a request builder in its constructor and keeps both for
 * its lifetime. Every method puts its arguments into an object array in declared order. It then
 * asks the builder for the request function of the interface method with the same name and
 * parameter types, invokes that function on the stored client, and casts the returned object to
 * the declared return type. Every call is written twice with the same body, once as a public
 * method and once as an explicit interface implementation, and callers holding the interface run
 * the explicit copy. Nothing changes after construction, so the only requirement on call order is
 * that the constructor receives a working client and builder.
 */
namespace Refit.Implementation
{
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Net.Http;
    using global::System.Reflection;
    using global::System.Threading.Tasks;
    using global::Refit;

    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::DralaVan.Modules.TimeCardRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude = true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    static partial class Generated
    {
        /// <summary>
        /// Sends each IManageEmployeeService call as an HTTP request through the stored builder and
        /// client. The attributes keep the type out of coverage reports, make the debugger step
        /// over it and hide it from editor completion. The class has no access modifier inside
        /// Generated, so it is private there and outside code reaches it only through the
        /// interface. That means only the explicit implementations further down serve those
        /// callers.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::DralaVan.Modules.TimeCardRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanModulesTimeCardServicesIManageEmployeeService
            : global::DralaVan.Modules.TimeCard.Services.IManageEmployeeService
        {
            /// <summary>
            /// Every method consults this builder to look up a request function by method name and
            /// parameter types. The builder reads the route, verb and parameter bindings from the
            /// interface method's Refit attributes, so none of that appears in this class. The
            /// field is set once and never replaced.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// Every request from this object is sent on this client, so its base address, default
            /// headers and handlers apply to all calls. This class never disposes it, which leaves
            /// ownership with whoever created it.
            /// </summary>
            public HttpClient Client { get; }

            /// <summary>
            /// Stores both dependencies without a null check. A null builder only fails, with a
            /// NullReferenceException, when the first method is called, not here.
            /// </summary>
            public DralaVanModulesTimeCardServicesIManageEmployeeService(
                HttpClient client,
                IRequestBuilder requestBuilder
            )
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Public copy of the paged approvals query. Interface callers run the explicit version
            /// below instead, so an edit made only here changes nothing for them. The caller
            /// receives the HttpResponseMessage itself and must check its status and read its body.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetTimeCardApprovals(
                int page,
                int pageSize,
                string todayDate,
                global::System.Collections.Generic.List<int> clientIds
            )
            {
                // The slots follow the interface method's parameter order, because the request
                // function binds array entries to parameters by position. page and pageSize are
                // boxed and passed on without range checks, so zero or negative values go through
                // unchanged. clientIds goes in as the caller's own list reference, not a copy.
                var arguments = new object[] { page, pageSize, todayDate, clientIds };
                // The four-type array selects the interface method by signature as well as by
                // name, so an overload of GetTimeCardApprovals with other parameters would not be
                // picked. The cast holds because the builder shapes its result after that method's
                // declared return type. If the two ever disagreed, this line would throw
                // InvalidCastException.
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetTimeCardApprovals",
                            new[]
                            {
                                typeof(int),
                                typeof(int),
                                typeof(string),
                                typeof(global::System.Collections.Generic.List<int>)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Sends one approval request object. Nothing here inspects or validates it, and a null
            /// reference is handed to the builder unchanged. Interface callers reach the explicit
            /// twin further down, not this method.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> PostTimeCardApproval(
                global::DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest request
            )
            {
                // A one-element array, because the request function expects exactly as many
                // entries as the interface method has parameters.
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostTimeCardApproval",
                            new[]
                            {
                                typeof(global::DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Fetches one employee's time card for a pay period given as text. payPeriod is not
            /// parsed here, so its format is whatever the caller supplies. clientId is an int and
            /// employeeId a long, and the type array below repeats that split exactly.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetEmployeeTimeCardForPeriod(
                int clientId,
                long employeeId,
                string payPeriod
            )
            {
                var arguments = new object[] { clientId, employeeId, payPeriod };
                // If typeof(long) were changed to typeof(int) while the interface kept long, no
                // interface method would match this name and these types. The lookup would then
                // fail before any request is made.
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeTimeCardForPeriod",
                            new[] { typeof(int), typeof(long), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Asks for the employee filter tied to the date given as text. filterTypeId is an
            /// opaque number passed straight through, with no check that it falls in any particular
            /// range.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetPayPeriodEmployeeFilter(
                int clientId,
                string todaysDate,
                int filterTypeId
            )
            {
                var arguments = new object[] { clientId, todaysDate, filterTypeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetPayPeriodEmployeeFilter",
                            new[] { typeof(int), typeof(string), typeof(int) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Takes exactly the same three arguments as GetPayPeriodEmployeeFilter. The method
            /// name string is the only difference, and it alone routes this call to a different
            /// interface method and its own request definition.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetPreviousPayPeriodEmployeeFilter(
                int clientId,
                string todaysDate,
                int filterTypeId
            )
            {
                var arguments = new object[] { clientId, todaysDate, filterTypeId };
                // Both this call and GetPayPeriodEmployeeFilter use the same type list. If this
                // block were copied from that one without changing the name string, it would still
                // compile and would make that method's request instead.
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetPreviousPayPeriodEmployeeFilter",
                            new[] { typeof(int), typeof(string), typeof(int) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit implementation that callers holding IManageEmployeeService actually run.
            /// Its body matches the public GetTimeCardApprovals, so when the interface method's
            /// parameters change, both copies need the same change.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.IManageEmployeeService.GetTimeCardApprovals(
                int page,
                int pageSize,
                string todayDate,
                global::System.Collections.Generic.List<int> clientIds
            )
            {
                // Same positional binding as the public copy: page, pageSize, todayDate,
                // clientIds, in the same order as the type list.
                var arguments = new object[] { page, pageSize, todayDate, clientIds };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetTimeCardApprovals",
                            new[]
                            {
                                typeof(int),
                                typeof(int),
                                typeof(string),
                                typeof(global::System.Collections.Generic.List<int>)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Interface-facing PostTimeCardApproval. The time-card class has a call with the same
            /// name and request type, but this object resolves it through its own builder,
            /// independently of that one.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.IManageEmployeeService.PostTimeCardApproval(
                global::DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostTimeCardApproval",
                            new[]
                            {
                                typeof(global::DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Interface-facing pay-period time-card lookup. The order clientId, employeeId,
            /// payPeriod is the same in the argument array, the type list and the signature.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.IManageEmployeeService.GetEmployeeTimeCardForPeriod(
                int clientId,
                long employeeId,
                string payPeriod
            )
            {
                var arguments = new object[] { clientId, employeeId, payPeriod };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeTimeCardForPeriod",
                            new[] { typeof(int), typeof(long), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit GetPayPeriodEmployeeFilter reached through the interface. todaysDate and
            /// filterTypeId pass through without any parsing or range check.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.IManageEmployeeService.GetPayPeriodEmployeeFilter(
                int clientId,
                string todaysDate,
                int filterTypeId
            )
            {
                var arguments = new object[] { clientId, todaysDate, filterTypeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetPayPeriodEmployeeFilter",
                            new[] { typeof(int), typeof(string), typeof(int) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit previous-period filter. Its parameter types are identical to those of the
            /// current-period call, so only the name string tells the two apart.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.IManageEmployeeService.GetPreviousPayPeriodEmployeeFilter(
                int clientId,
                string todaysDate,
                int filterTypeId
            )
            {
                var arguments = new object[] { clientId, todaysDate, filterTypeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetPreviousPayPeriodEmployeeFilter",
                            new[] { typeof(int), typeof(string), typeof(int) }
                        )
                        .Invoke(Client, arguments);
            }
        }

        /// <summary>
        /// Carries the time-card, punch-edit, earning-code, work-location, activity-type and
        /// daily-note calls of ITimeCardService over one HttpClient. It is put together like the
        /// employee-management class: the constructor stores the client and builder, and every
        /// method forwards by name and parameter types. The return shapes differ: raw responses,
        /// deserialized models, a bool and an observable. The interface method's declared return
        /// type, repeated in each cast here, decides which shape the builder produces.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::DralaVan.Modules.TimeCardRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanModulesTimeCardServicesITimeCardService
            : global::DralaVan.Modules.TimeCard.Services.ITimeCardService
        {
            /// <summary>
            /// Each call in this class asks this builder for its request function, so every name
            /// looked up here must exist among the methods the builder describes.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// A single HttpClient serves every request from this object. It is not disposed here.
            /// </summary>
            public HttpClient Client { get; }

            /// <summary>
            /// Accepts both arguments without validation. A null builder fails with a
            /// NullReferenceException on the first call, not during construction.
            /// </summary>
            public DralaVanModulesTimeCardServicesITimeCardService(
                HttpClient client,
                IRequestBuilder requestBuilder
            )
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Returns an observable instead of a task. Refit's observable is cold: no request goes
            /// out until something subscribes, and each subscription sends its own request. The
            /// response body is deserialized into TimeCardSummary, so a failing status reaches
            /// subscribers as an error, not as a value.
            /// </summary>
            public IObservable<global::DralaVan.Shared.Models.TimeCard.TimeCardSummary> GetEmployeeTimeCardSummary(
                int clientId,
                long employeeId
            )
            {
                var arguments = new object[] { clientId, employeeId };
                // The cast to IObservable works only because the interface method also returns
                // IObservable. For that return shape the builder produces an observable, not a
                // task.
                return (IObservable<global::DralaVan.Shared.Models.TimeCard.TimeCardSummary>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeTimeCardSummary",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Raw-response counterpart for the approval summary. Unlike GetEmployeeTimeCardSummary
            /// it returns a task and does not deserialize, so the caller reads and parses the body.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetEmployeeTimecardApprovalSummary(
                int clientId,
                long employeeId
            )
            {
                // Two slots, clientId then employeeId, matching the int and long entries of the
                // type list below in count and order.
                var arguments = new object[] { clientId, employeeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeTimecardApprovalSummary",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Pay-period time card with the same name and types as the call in the
            /// employee-management class. The lookup runs against this object's own builder, so it
            /// resolves independently of that other class.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetEmployeeTimeCardForPeriod(
                int clientId,
                long employeeId,
                string payPeriod
            )
            {
                var arguments = new object[] { clientId, employeeId, payPeriod };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeTimeCardForPeriod",
                            new[] { typeof(int), typeof(long), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Daily time card for one date given as text. timeCardDate is not parsed or normalized
            /// here, so the caller's formatting reaches the builder unchanged.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetEmployeeDailyTimeCard(
                int clientId,
                long employeeId,
                string timeCardDate
            )
            {
                // The third slot is the string date. The type list below names string there, so
                // passing a DateTime through this method would not compile and the lookup never
                // sees a mismatch.
                var arguments = new object[] { clientId, employeeId, timeCardDate };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeDailyTimeCard",
                            new[] { typeof(int), typeof(long), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Approval post through ITimeCardService. The argument is forwarded as is, null
            /// included, and the caller gets the raw response to check.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> PostTimeCardApproval(
                global::DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostTimeCardApproval",
                            new[]
                            {
                                typeof(global::DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Takes one date as text plus startDate and endDate as DateTime values. The DateTime
            /// values are boxed unchanged, with their Kind, and only become text when the builder
            /// forms the request. Nothing here checks that startDate comes before endDate.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetTimeCardDay(
                int clientId,
                long employeeUid,
                string date,
                global::System.DateTime startDate,
                global::System.DateTime endDate
            )
            {
                // Five slots for five parameters in declared order. Swapping startDate and endDate
                // here would still compile and still match the type list, so only the order of
                // this array keeps the range the right way round.
                var arguments = new object[] { clientId, employeeUid, date, startDate, endDate };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetTimeCardDay",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(string),
                                typeof(global::System.DateTime),
                                typeof(global::System.DateTime)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Looks up reason codes for an exception whose policy id is optional. Boxing a Guid?
            /// with no value puts a null reference in the array, so the builder sees null for that
            /// slot, not an empty Guid.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetReasonCodesForException(
                int clientId,
                global::System.Guid? timeCardExceptionPolicyId,
                global::System.Guid timeCardExceptionId
            )
            {
                var arguments = new object[] { clientId, timeCardExceptionPolicyId, timeCardExceptionId };
                // typeof(Guid?) and typeof(Guid) are different types. The list must keep the
                // nullable form for the first id and the plain form for the second, or the lookup
                // finds no matching method.
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetReasonCodesForException",
                            new[]
                            {
                                typeof(int),
                                typeof(global::System.Guid?),
                                typeof(global::System.Guid)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Acknowledges one exception occurrence. clientId travels as its own argument and is
            /// not read from the occurrence object, which is forwarded without inspection.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> AcknowledgeException(
                int clientId,
                global::DralaVan.Shared.Models.TimeCard.TimeCardExceptionOccurrence selectedException
            )
            {
                var arguments = new object[] { clientId, selectedException };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "AcknowledgeException",
                            new[]
                            {
                                typeof(int),
                                typeof(global::DralaVan.Shared.Models.TimeCard.TimeCardExceptionOccurrence)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Denies a missed punch described by a PunchData object. ApproveMissedPunch below
            /// takes the identical type, so the name string is all that separates a denial from an
            /// approval.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> DenyMissedPunch(
                global::DralaVan.Shared.Models.TimeCard.PunchData punchData
            )
            {
                var arguments = new object[] { punchData };
                // The lookup needs an exact name, so a misspelt string here cannot fall back to
                // the approve call. The call fails before any request is made.
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "DenyMissedPunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeCard.PunchData) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Approves a missed punch. It mirrors DenyMissedPunch and takes the same single
            /// PunchData argument.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> ApproveMissedPunch(
                global::DralaVan.Shared.Models.TimeCard.PunchData punchData
            )
            {
                var arguments = new object[] { punchData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ApproveMissedPunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeCard.PunchData) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Earning codes keyed only by clientId. GetEarningCodes further down also takes an
            /// employee id and maps to its own interface method.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetClientEarningCodes(int clientId)
            {
                var arguments = new object[] { clientId };
                // A single int slot and a single-type list. A call with one boxed value still
                // needs both arrays, because the builder looks up by name and types together.
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod("GetClientEarningCodes", new[] { typeof(int) })
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Adds a punch from a PunchData object, the same type the two missed-punch calls take.
            /// The name string decides which of those three operations the builder performs.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> ManagerAddPunch(
                global::DralaVan.Shared.Models.TimeCard.PunchData punchData
            )
            {
                var arguments = new object[] { punchData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerAddPunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeCard.PunchData) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Adds hours using the AddHourPayLoad type from the TimeSheet models, while the punch
            /// calls above use TimeCard models. The type list names the type in full so the lookup
            /// matches the interface exactly.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> ManagerAddHours(
                global::DralaVan.Shared.Models.TimeSheet.AddHourPayLoad hoursData
            )
            {
                var arguments = new object[] { hoursData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerAddHours",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeSheet.AddHourPayLoad) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Edits a punch pair. ManagerDeletePunch takes the same PunchPair type, so swapping
            /// the two name strings would compile and would delete where an edit was meant.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> ManagerEditPunch(
                global::DralaVan.Shared.Models.TimeSheet.PunchPair punchData
            )
            {
                var arguments = new object[] { punchData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerEditPunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeSheet.PunchPair) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Edits one Hour record. Its parameter type is shared with ManagerDeleteHours, so only
            /// the name separates edit from delete.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> ManagerEditHours(
                global::DralaVan.Shared.Models.TimeSheet.Hour hoursData
            )
            {
                var arguments = new object[] { hoursData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerEditHours",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeSheet.Hour) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Deletes a punch pair identified by the whole PunchPair object instead of by ids.
            /// Which of its members reach the request is set by the interface method's binding, not
            /// in this class.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> ManagerDeletePunch(
                global::DralaVan.Shared.Models.TimeSheet.PunchPair punchData
            )
            {
                var arguments = new object[] { punchData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerDeletePunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeSheet.PunchPair) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Deletes an Hour record passed as an object. As with ManagerEditHours, the argument
            /// is forwarded without any check.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> ManagerDeleteHours(
                global::DralaVan.Shared.Models.TimeSheet.Hour hoursData
            )
            {
                var arguments = new object[] { hoursData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerDeleteHours",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeSheet.Hour) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Saves one pay item request and returns the raw response. The punch-service class has
            /// SavePayItemAttestation, which sends a list of the same request type.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> SavePayItem(
                global::DralaVan.Modules.TimeCard.Models.PayItemRequest request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SavePayItem",
                            new[] { typeof(global::DralaVan.Modules.TimeCard.Models.PayItemRequest) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Earning codes for one employee of a client. The pair clientId as int and employeeId
            /// as long is the key shape most calls in this class use.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetEarningCodes(int clientId, long employeeId)
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEarningCodes",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Returns the work locations already deserialized into CompanyWorkLocations, not a raw
            /// response. A non-success status therefore ends the task with an exception instead of
            /// returning a response to inspect.
            /// </summary>
            public Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations> GetWorkLocationsByClientId(
                int clientId
            )
            {
                var arguments = new object[] { clientId };
                // The cast target is the model task type. If the interface method returned
                // HttpResponseMessage, the builder's result would not convert and this cast would
                // throw.
                return (Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations>)
                    requestBuilder
                        .BuildRestResultFuncForMethod("GetWorkLocationsByClientId", new[] { typeof(int) })
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Employee-scoped work-location lookup that returns the same deserialized model as the
            /// client-wide call above. Like that call, it surfaces failures as an exception from
            /// the task.
            /// </summary>
            public Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations> GetWorkLocationsByClientIdAndEmployeeUid(
                int clientId,
                long employeeId
            )
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetWorkLocationsByClientIdAndEmployeeUid",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Reads a feature flag as a bool. The response body is deserialized into the task's
            /// result, so the caller gets true or false directly. featureFlagName is passed through
            /// as given, null included.
            /// </summary>
            public Task<bool> GetWorkLocationFeatureFlag(int clientId, string featureFlagName)
            {
                var arguments = new object[] { clientId, featureFlagName };
                // Task<bool> here matches the interface's return type. The builder's result for
                // this method is a bool-returning task, so the cast does not convert anything.
                return (Task<bool>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetWorkLocationFeatureFlag",
                            new[] { typeof(int), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Submits several hour entries at once for one employee. The list is the caller's
            /// reference, and nothing checks its count, so an empty list is handed on as it is.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> SubmitBulkHours(
                int clientId,
                long employeeId,
                global::System.Collections.Generic.List<
                    global::DralaVan.Modules.TimeCard.Models.HourEntry
                > hours
            )
            {
                var arguments = new object[] { clientId, employeeId, hours };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SubmitBulkHours",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::System.Collections.Generic.List<
                                    global::DralaVan.Modules.TimeCard.Models.HourEntry
                                >)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Same parameter types as GetWorkLocationFeatureFlag but a raw HttpResponseMessage
            /// result. Here the caller must read and parse the flag from the body itself.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetActivityTypFeatureFlag(
                int clientId,
                string featureFlagName
            )
            {
                var arguments = new object[] { clientId, featureFlagName };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetActivityTypFeatureFlag",
                            new[] { typeof(int), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Activity types for one employee, returned as a raw response. employeeUid is the same
            /// long id most calls in this class take.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetActivityTypes(
                int clientId,
                long employeeUid
            )
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetActivityTypes",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Timesheet for a date range given as two strings. Neither is parsed, and nothing
            /// checks that dateEnd comes after date.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetEmployeeTimesheet(
                int clientId,
                long employeeUid,
                string date,
                string dateEnd
            )
            {
                var arguments = new object[] { clientId, employeeUid, date, dateEnd };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeTimesheet",
                            new[] { typeof(int), typeof(long), typeof(string), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Hours for a date span, again as two strings. The parameter types match
            /// GetEmployeeTimesheet, so only the method name tells the builder which request to
            /// make.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetEmployeeHoursForDate(
                int clientId,
                long employeeId,
                string startDate,
                string endDate
            )
            {
                var arguments = new object[] { clientId, employeeId, startDate, endDate };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeHoursForDate",
                            new[] { typeof(int), typeof(long), typeof(string), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Approves a punch location from a model of the TimeCard module's own
            /// ApprovePunchLocation type, which shares its name with this method. The type list
            /// uses the fully qualified name to point at that model.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> ApprovePunchLocation(
                global::DralaVan.Modules.TimeCard.Models.ApprovePunchLocation punchLocationData
            )
            {
                var arguments = new object[] { punchLocationData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ApprovePunchLocation",
                            new[]
                            {
                                typeof(global::DralaVan.Modules.TimeCard.Models.ApprovePunchLocation)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Deletes a punch location identified by client, employee, punch Guid and a date
            /// string. The four slots are all different types, and their order in the array must
            /// follow the parameter order.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> DeletePunchLocation(
                int clientId,
                long employeeUid,
                global::System.Guid punchId,
                string punchDate
            )
            {
                var arguments = new object[] { clientId, employeeUid, punchId, punchDate };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "DeletePunchLocation",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::System.Guid),
                                typeof(string)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Daily notes for one employee on one date given as text, returned as a raw response.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetDailyNotes(
                int clientId,
                long employeeId,
                string date
            )
            {
                var arguments = new object[] { clientId, employeeId, date };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetDailyNotes",
                            new[] { typeof(int), typeof(long), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Saves one DailyNote object. The note is forwarded unchanged, and the caller checks
            /// the raw response for the outcome.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> SaveDailyNote(
                global::DralaVan.Modules.TimeCard.Models.DailyNote dailyNote
            )
            {
                var arguments = new object[] { dailyNote };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SaveDailyNote",
                            new[] { typeof(global::DralaVan.Modules.TimeCard.Models.DailyNote) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Interface-facing observable summary. As with the public copy, no request is made
            /// until someone subscribes, and each subscription makes a new request.
            /// </summary>
            IObservable<global::DralaVan.Shared.Models.TimeCard.TimeCardSummary> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetEmployeeTimeCardSummary(
                int clientId,
                long employeeId
            )
            {
                var arguments = new object[] { clientId, employeeId };
                return (IObservable<global::DralaVan.Shared.Models.TimeCard.TimeCardSummary>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeTimeCardSummary",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit approval summary reached through ITimeCardService. It returns the raw
            /// response, so the caller parses the body.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetEmployeeTimecardApprovalSummary(
                int clientId,
                long employeeId
            )
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeTimecardApprovalSummary",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit pay-period time card. Its body is identical to the public method, so
            /// parameter changes have to be made in both places.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetEmployeeTimeCardForPeriod(
                int clientId,
                long employeeId,
                string payPeriod
            )
            {
                var arguments = new object[] { clientId, employeeId, payPeriod };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeTimeCardForPeriod",
                            new[] { typeof(int), typeof(long), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit daily time card. timeCardDate reaches the builder exactly as the caller
            /// wrote it.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetEmployeeDailyTimeCard(
                int clientId,
                long employeeId,
                string timeCardDate
            )
            {
                var arguments = new object[] { clientId, employeeId, timeCardDate };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeDailyTimeCard",
                            new[] { typeof(int), typeof(long), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit approval post for ITimeCardService callers. The request object is passed
            /// without checks.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.PostTimeCardApproval(
                global::DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostTimeCardApproval",
                            new[]
                            {
                                typeof(global::DralaVan.Shared.Models.TimeCard.TimeCardApprovalRequest)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit GetTimeCardDay. The five-entry argument array and the five-entry type array
            /// have to stay aligned in count and order.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetTimeCardDay(
                int clientId,
                long employeeUid,
                string date,
                global::System.DateTime startDate,
                global::System.DateTime endDate
            )
            {
                // startDate comes before endDate in both arrays. That positional order is what
                // binds each DateTime to its parameter.
                var arguments = new object[] { clientId, employeeUid, date, startDate, endDate };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetTimeCardDay",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(string),
                                typeof(global::System.DateTime),
                                typeof(global::System.DateTime)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit reason-code lookup. A missing policy id arrives as a null reference in the
            /// first Guid slot.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetReasonCodesForException(
                int clientId,
                global::System.Guid? timeCardExceptionPolicyId,
                global::System.Guid timeCardExceptionId
            )
            {
                var arguments = new object[] { clientId, timeCardExceptionPolicyId, timeCardExceptionId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetReasonCodesForException",
                            new[]
                            {
                                typeof(int),
                                typeof(global::System.Guid?),
                                typeof(global::System.Guid)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit acknowledgement call. clientId and the occurrence object are sent as two
            /// separate arguments.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.AcknowledgeException(
                int clientId,
                global::DralaVan.Shared.Models.TimeCard.TimeCardExceptionOccurrence selectedException
            )
            {
                var arguments = new object[] { clientId, selectedException };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "AcknowledgeException",
                            new[]
                            {
                                typeof(int),
                                typeof(global::DralaVan.Shared.Models.TimeCard.TimeCardExceptionOccurrence)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit missed-punch denial with a single PunchData argument.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.DenyMissedPunch(
                global::DralaVan.Shared.Models.TimeCard.PunchData punchData
            )
            {
                var arguments = new object[] { punchData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "DenyMissedPunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeCard.PunchData) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit missed-punch approval. The name string is its only difference from the
            /// denial above.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.ApproveMissedPunch(
                global::DralaVan.Shared.Models.TimeCard.PunchData punchData
            )
            {
                var arguments = new object[] { punchData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ApproveMissedPunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeCard.PunchData) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit client-wide earning-codes lookup with one int argument.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetClientEarningCodes(
                int clientId
            )
            {
                var arguments = new object[] { clientId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod("GetClientEarningCodes", new[] { typeof(int) })
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit manager add-punch, taking the same PunchData type as the missed-punch
            /// calls.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.ManagerAddPunch(
                global::DralaVan.Shared.Models.TimeCard.PunchData punchData
            )
            {
                var arguments = new object[] { punchData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerAddPunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeCard.PunchData) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit manager add-hours with the TimeSheet payload type.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.ManagerAddHours(
                global::DralaVan.Shared.Models.TimeSheet.AddHourPayLoad hoursData
            )
            {
                var arguments = new object[] { hoursData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerAddHours",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeSheet.AddHourPayLoad) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit manager punch edit. Its PunchPair type is shared with the delete call
            /// below.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.ManagerEditPunch(
                global::DralaVan.Shared.Models.TimeSheet.PunchPair punchData
            )
            {
                var arguments = new object[] { punchData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerEditPunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeSheet.PunchPair) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit manager hour edit. Its Hour type is shared with ManagerDeleteHours.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.ManagerEditHours(
                global::DralaVan.Shared.Models.TimeSheet.Hour hoursData
            )
            {
                var arguments = new object[] { hoursData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerEditHours",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeSheet.Hour) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit manager punch delete. Only the name string separates it from the edit
            /// above.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.ManagerDeletePunch(
                global::DralaVan.Shared.Models.TimeSheet.PunchPair punchData
            )
            {
                var arguments = new object[] { punchData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerDeletePunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeSheet.PunchPair) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit manager hour delete, forwarding the Hour object unchanged.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.ManagerDeleteHours(
                global::DralaVan.Shared.Models.TimeSheet.Hour hoursData
            )
            {
                var arguments = new object[] { hoursData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ManagerDeleteHours",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeSheet.Hour) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit pay item save for a single request object.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.SavePayItem(
                global::DralaVan.Modules.TimeCard.Models.PayItemRequest request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SavePayItem",
                            new[] { typeof(global::DralaVan.Modules.TimeCard.Models.PayItemRequest) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit employee earning-codes lookup keyed by clientId and employeeId.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetEarningCodes(
                int clientId,
                long employeeId
            )
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEarningCodes",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit work-location lookup. Failures arrive as an exception from the task,
            /// because the result type is the deserialized model.
            /// </summary>
            Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetWorkLocationsByClientId(
                int clientId
            )
            {
                var arguments = new object[] { clientId };
                return (Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations>)
                    requestBuilder
                        .BuildRestResultFuncForMethod("GetWorkLocationsByClientId", new[] { typeof(int) })
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit employee work-location lookup with the same deserialized result type.
            /// </summary>
            Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetWorkLocationsByClientIdAndEmployeeUid(
                int clientId,
                long employeeId
            )
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<global::DralaVan.Shared.Models.TimeCard.CompanyWorkLocations>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetWorkLocationsByClientIdAndEmployeeUid",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit work-location flag. The task's result is the deserialized flag value
            /// itself.
            /// </summary>
            Task<bool> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetWorkLocationFeatureFlag(
                int clientId,
                string featureFlagName
            )
            {
                var arguments = new object[] { clientId, featureFlagName };
                return (Task<bool>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetWorkLocationFeatureFlag",
                            new[] { typeof(int), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit bulk hours submission. The list is passed by reference and may be empty.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.SubmitBulkHours(
                int clientId,
                long employeeId,
                global::System.Collections.Generic.List<
                    global::DralaVan.Modules.TimeCard.Models.HourEntry
                > hours
            )
            {
                var arguments = new object[] { clientId, employeeId, hours };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SubmitBulkHours",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::System.Collections.Generic.List<
                                    global::DralaVan.Modules.TimeCard.Models.HourEntry
                                >)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit activity-type flag lookup. The caller parses the raw response.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetActivityTypFeatureFlag(
                int clientId,
                string featureFlagName
            )
            {
                var arguments = new object[] { clientId, featureFlagName };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetActivityTypFeatureFlag",
                            new[] { typeof(int), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit activity types lookup for one employee.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetActivityTypes(
                int clientId,
                long employeeUid
            )
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetActivityTypes",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit timesheet range lookup with both bounds as unparsed strings.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetEmployeeTimesheet(
                int clientId,
                long employeeUid,
                string date,
                string dateEnd
            )
            {
                var arguments = new object[] { clientId, employeeUid, date, dateEnd };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeTimesheet",
                            new[] { typeof(int), typeof(long), typeof(string), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit hours-for-date lookup. Its types match the timesheet call, and only the
            /// name differs.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetEmployeeHoursForDate(
                int clientId,
                long employeeId,
                string startDate,
                string endDate
            )
            {
                var arguments = new object[] { clientId, employeeId, startDate, endDate };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetEmployeeHoursForDate",
                            new[] { typeof(int), typeof(long), typeof(string), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit punch location approval from the ApprovePunchLocation model.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.ApprovePunchLocation(
                global::DralaVan.Modules.TimeCard.Models.ApprovePunchLocation punchLocationData
            )
            {
                var arguments = new object[] { punchLocationData };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "ApprovePunchLocation",
                            new[]
                            {
                                typeof(global::DralaVan.Modules.TimeCard.Models.ApprovePunchLocation)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit punch location deletion. The Guid and the date string keep the same
            /// positions as in the signature.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.DeletePunchLocation(
                int clientId,
                long employeeUid,
                global::System.Guid punchId,
                string punchDate
            )
            {
                var arguments = new object[] { clientId, employeeUid, punchId, punchDate };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "DeletePunchLocation",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::System.Guid),
                                typeof(string)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit daily notes lookup for one date given as text.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.GetDailyNotes(
                int clientId,
                long employeeId,
                string date
            )
            {
                var arguments = new object[] { clientId, employeeId, date };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetDailyNotes",
                            new[] { typeof(int), typeof(long), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit daily note save, forwarding the note object unchanged.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimeCardService.SaveDailyNote(
                global::DralaVan.Modules.TimeCard.Models.DailyNote dailyNote
            )
            {
                var arguments = new object[] { dailyNote };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SaveDailyNote",
                            new[] { typeof(global::DralaVan.Modules.TimeCard.Models.DailyNote) }
                        )
                        .Invoke(Client, arguments);
            }
        }

        /// <summary>
        /// Carries ITimePunchService calls: recent punches, posting online and offline punches,
        /// attestations, labor codes, and employee edits to punches and hours. It stores a client
        /// and a builder like the other two classes and forwards every call by name and parameter
        /// types. Callers outside Generated reach only the explicit implementations through the
        /// interface.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::DralaVan.Modules.TimeCardRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude = true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanModulesTimeCardServicesITimePunchService
            : global::DralaVan.Modules.TimeCard.Services.ITimePunchService
        {
            /// <summary>
            /// Looks up each punch-service method's request function by name and types, and is
            /// never reassigned after the constructor.
            /// </summary>
            private readonly IRequestBuilder requestBuilder;

            /// <summary>
            /// All punch-service requests go through this one client, which this class never
            /// disposes.
            /// </summary>
            public HttpClient Client { get; }

            /// <summary>
            /// No argument checks. A null builder surfaces as a NullReferenceException on the first
            /// call.
            /// </summary>
            public DralaVanModulesTimeCardServicesITimePunchService(
                HttpClient client,
                IRequestBuilder requestBuilder
            )
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }

            /// <summary>
            /// Recent punches as an observable list. No request is made until something subscribes,
            /// each subscriber triggers its own request, and the body is deserialized into a List
            /// of Punch before it is emitted.
            /// </summary>
            public IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeCard.Punch>> GetRecentPunches(
                int clientId,
                long employeeId
            )
            {
                var arguments = new object[] { clientId, employeeId };
                // The nested generic in this cast has to match the interface's return type
                // exactly. An IObservable of a different element type would make the cast throw.
                return (IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeCard.Punch>>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetRecentPunches",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Same clientId and employeeId as GetRecentPunches, but it returns a task of the raw
            /// response. The separate name string maps it to its own interface method, and the
            /// caller parses the punch list itself.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetRecentPunchesAsync(
                int clientId,
                long employeeId
            )
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetRecentPunchesAsync",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Posts a single punch and returns the deserialized PunchResponse. A failing status
            /// ends the task with an exception instead of yielding a response object.
            /// </summary>
            public Task<global::DralaVan.Shared.Models.TimeCard.PunchResponse> PostPunch(
                global::DralaVan.Shared.Models.TimeCard.Punch punch
            )
            {
                var arguments = new object[] { punch };
                // The cast to a PunchResponse task holds because the builder deserializes for
                // model-typed results. It does not hand back the HttpResponseMessage here.
                return (Task<global::DralaVan.Shared.Models.TimeCard.PunchResponse>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostPunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeCard.Punch) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Sends a list of offline punches in one call. The list reference is passed without a
            /// copy or a count check, and the raw response is returned.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> PostOfflinePunchesAsync(
                global::System.Collections.Generic.List<
                    global::DralaVan.Shared.Models.TimeCard.OfflinePunch
                > punch
            )
            {
                var arguments = new object[] { punch };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostOfflinePunchesAsync",
                            new[]
                            {
                                typeof(global::System.Collections.Generic.List<
                                    global::DralaVan.Shared.Models.TimeCard.OfflinePunch
                                >)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Submits an attestation survey and gets a bool result deserialized from the response
            /// body. The caller sees the outcome as true or false, not as a status code.
            /// </summary>
            public Task<bool> SubmitAttestation(
                global::DralaVan.Shared.Models.TimeCard.AttestationSurvey survey
            )
            {
                var arguments = new object[] { survey };
                // The survey object is the only slot, and the type list names AttestationSurvey in
                // full so the lookup lands on this exact interface method.
                return (Task<bool>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SubmitAttestation",
                            new[]
                            {
                                typeof(global::DralaVan.Shared.Models.TimeCard.AttestationSurvey)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Labor categories and departments for an employee, deserialized into one model.
            /// usePunchProfile is a plain bool that is boxed into the array, and its meaning is
            /// left entirely to the request it feeds.
            /// </summary>
            public Task<
                global::DralaVan.Modules.TimeCard.Models.LaborCategoriesAndDepartments
            > GetLaborCategoriesAndDeptsForEmployee(
                int clientId,
                long employeeUid,
                bool usePunchProfile
            )
            {
                var arguments = new object[] { clientId, employeeUid, usePunchProfile };
                // Three types, int, long and bool, in the same order as the argument array. Boxing
                // the bool keeps its true or false value intact for the request function.
                return (Task<
                    global::DralaVan.Modules.TimeCard.Models.LaborCategoriesAndDepartments
                >)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetLaborCategoriesAndDeptsForEmployee",
                            new[] { typeof(int), typeof(long), typeof(bool) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Posts one offline punch and returns a deserialized PunchResponse, the same result
            /// type as PostPunch. The list version, PostOfflinePunchesAsync, returns a raw response
            /// instead.
            /// </summary>
            public Task<global::DralaVan.Shared.Models.TimeCard.PunchResponse> PostOfflinePunch(
                global::DralaVan.Shared.Models.TimeCard.OfflinePunch punch
            )
            {
                var arguments = new object[] { punch };
                return (Task<global::DralaVan.Shared.Models.TimeCard.PunchResponse>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostOfflinePunch",
                            new[]
                            {
                                typeof(global::DralaVan.Shared.Models.TimeCard.OfflinePunch)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Submits bulk punches for one employee. clientId and employeeId travel as separate
            /// arguments beside the request object, and nothing here checks that they agree with
            /// any values inside it.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> SubmitBulkPunches(
                int clientId,
                long employeeId,
                global::DralaVan.Modules.TimeCard.Models.EmployeeBulkPunchesRequest request
            )
            {
                var arguments = new object[] { clientId, employeeId, request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SubmitBulkPunches",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(
                                    global::DralaVan.Modules.TimeCard.Models.EmployeeBulkPunchesRequest
                                )
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Meal attestation questions for a client on a date given as text. No employee id is
            /// involved, and the date is not parsed.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetMealAttestationQuestions(
                int clientId,
                string date
            )
            {
                var arguments = new object[] { clientId, date };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetMealAttestationQuestions",
                            new[] { typeof(int), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Custom attestation questions for one employee, returned as a raw response for the
            /// caller to parse.
            /// </summary>
            public Task<
                global::System.Net.Http.HttpResponseMessage
            > GetCustomAttestationQuestions(int clientId, long employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetCustomAttestationQuestions",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Posts a custom attestation answer for one employee. The three slots must stay in the
            /// order client, employee, answer to line up with the type list.
            /// </summary>
            public Task<
                global::System.Net.Http.HttpResponseMessage
            > PostCustomAttestationResponse(
                int clientId,
                long employeeUid,
                global::DralaVan.Shared.Models.TimeCard.CustomAttestation customAttestation
            )
            {
                var arguments = new object[] { clientId, employeeUid, customAttestation };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostCustomAttestationResponse",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(
                                    global::DralaVan.Shared.Models.TimeCard.CustomAttestation
                                )
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Mobile punch details keyed by an employee id passed as a string, while most other
            /// calls here take a long. typeof(string) in the list below must follow that, or the
            /// lookup finds nothing.
            /// </summary>
            public Task<
                global::System.Net.Http.HttpResponseMessage
            > GetMobilePunchInformation(string employeeId)
            {
                var arguments = new object[] { employeeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetMobilePunchInformation",
                            new[] { typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Pay item attestation for one employee, returned as a raw response.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetPayItemAttestation(
                int clientId,
                long employeeUid
            )
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetPayItemAttestation",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Saves several pay item requests in one call. The count is never checked, so an empty
            /// list is forwarded as is.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> SavePayItemAttestation(
                global::System.Collections.Generic.List<
                    global::DralaVan.Modules.TimeCard.Models.PayItemRequest
                > request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SavePayItemAttestation",
                            new[]
                            {
                                typeof(global::System.Collections.Generic.List<
                                    global::DralaVan.Modules.TimeCard.Models.PayItemRequest
                                >)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Labor codes for an employee in a given language, deserialized straight into a list.
            /// The language string is passed through unchecked and may be null.
            /// </summary>
            public Task<
                global::System.Collections.Generic.List<
                    global::DralaVan.Modules.TimeCard.Models.LaborCategoryItemsForEmployee
                >
            > GetLaborCodesForEmployee(int clientId, long employeeId, string language)
            {
                var arguments = new object[] { clientId, employeeId, language };
                // The cast target is a task of a list of LaborCategoryItemsForEmployee. The
                // builder deserializes the body into exactly that shape, and a non-success status
                // fails the task.
                return (Task<
                    global::System.Collections.Generic.List<
                        global::DralaVan.Modules.TimeCard.Models.LaborCategoryItemsForEmployee
                    >
                >)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetLaborCodesForEmployee",
                            new[] { typeof(int), typeof(long), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Edits an employee punch described by an EmployeeEditPunchModel. No separate ids are
            /// passed, so any identifying data travels inside the model.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> EditEmployeePunch(
                global::DralaVan.Modules.TimeCard.Models.EmployeeEditPunchModel request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "EditEmployeePunch",
                            new[]
                            {
                                typeof(
                                    global::DralaVan.Modules.TimeCard.Models.EmployeeEditPunchModel
                                )
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Adds employee punches from an EmployeePunchesRequest object forwarded without
            /// checks.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> AddEmployeePunch(
                global::DralaVan.Modules.TimeCard.Models.EmployeePunchesRequest request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "AddEmployeePunch",
                            new[]
                            {
                                typeof(
                                    global::DralaVan.Modules.TimeCard.Models.EmployeePunchesRequest
                                )
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Edits an hour record. EditEmployeeHourEntry takes identical argument types, so the
            /// name string alone decides which interface method and request are used.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> EditEmployeeHour(
                int clientId,
                long employeeId,
                global::DralaVan.Modules.TimeCard.Models.HourTimecard request
            )
            {
                var arguments = new object[] { clientId, employeeId, request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "EditEmployeeHour",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::DralaVan.Modules.TimeCard.Models.HourTimecard)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Twin of EditEmployeeHour with the same three argument types. A copied block that
            /// kept the other name string would make the other request.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> EditEmployeeHourEntry(
                int clientId,
                long employeeId,
                global::DralaVan.Modules.TimeCard.Models.HourTimecard request
            )
            {
                var arguments = new object[] { clientId, employeeId, request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "EditEmployeeHourEntry",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::DralaVan.Modules.TimeCard.Models.HourTimecard)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Adds an hour entry with the TimeSheet AddHourPayLoad type, the same payload the
            /// manager add-hours call in the time-card class uses. Here clientId and employeeId
            /// come as extra arguments.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> AddEmployeeHourEntry(
                int clientId,
                long employeeId,
                global::DralaVan.Shared.Models.TimeSheet.AddHourPayLoad request
            )
            {
                var arguments = new object[] { clientId, employeeId, request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "AddEmployeeHourEntry",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::DralaVan.Shared.Models.TimeSheet.AddHourPayLoad)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Deletes an hour entry by Guid. DeleteEmployeeHour has the same three types and
            /// differs only by name.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> DeleteEmployeeHourEntry(
                int clientId,
                long employeeId,
                global::System.Guid hourId
            )
            {
                var arguments = new object[] { clientId, employeeId, hourId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "DeleteEmployeeHourEntry",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::System.Guid)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Deletes an hour by Guid and mirrors DeleteEmployeeHourEntry. The Guid slot is boxed
            /// as is, so the empty Guid would be passed like any other value.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> DeleteEmployeeHour(
                int clientId,
                long employeeId,
                global::System.Guid hourId
            )
            {
                var arguments = new object[] { clientId, employeeId, hourId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "DeleteEmployeeHour",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::System.Guid)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Deletes a punch identified by two Guids. Because punchPairId and punchId share a
            /// type, swapping them in the array below would still match the type list and would
            /// bind each id to the other parameter.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> DeleteEmployeePunch(
                int clientId,
                long employeeId,
                global::System.Guid punchPairId,
                global::System.Guid punchId
            )
            {
                // For example, with punchPairId A and punchId B the array must read clientId,
                // employeeId, A, B. Written as clientId, employeeId, B, A it would still compile
                // and pass the lookup, yet each id would fill the other's parameter.
                var arguments = new object[] { clientId, employeeId, punchPairId, punchId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "DeleteEmployeePunch",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::System.Guid),
                                typeof(global::System.Guid)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Work locations for one employee as a raw response. The time-card class has
            /// model-typed work-location lookups that deserialize for the caller.
            /// </summary>
            public Task<global::System.Net.Http.HttpResponseMessage> GetWorkLocations(
                int clientId,
                long employeeUid
            )
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetWorkLocations",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit recent-punches observable. Nothing is requested until subscription, and
            /// each subscription requests again.
            /// </summary>
            IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeCard.Punch>> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.GetRecentPunches(
                int clientId,
                long employeeId
            )
            {
                var arguments = new object[] { clientId, employeeId };
                return (IObservable<global::System.Collections.Generic.List<global::DralaVan.Shared.Models.TimeCard.Punch>>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetRecentPunches",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit raw-response variant of the recent-punches call, with the same two
            /// arguments under another name.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.GetRecentPunchesAsync(
                int clientId,
                long employeeId
            )
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetRecentPunchesAsync",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit single punch post returning a deserialized PunchResponse.
            /// </summary>
            Task<global::DralaVan.Shared.Models.TimeCard.PunchResponse> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.PostPunch(
                global::DralaVan.Shared.Models.TimeCard.Punch punch
            )
            {
                var arguments = new object[] { punch };
                return (Task<global::DralaVan.Shared.Models.TimeCard.PunchResponse>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostPunch",
                            new[] { typeof(global::DralaVan.Shared.Models.TimeCard.Punch) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit offline punch list post, raw response.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.PostOfflinePunchesAsync(
                global::System.Collections.Generic.List<
                    global::DralaVan.Shared.Models.TimeCard.OfflinePunch
                > punch
            )
            {
                var arguments = new object[] { punch };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostOfflinePunchesAsync",
                            new[]
                            {
                                typeof(global::System.Collections.Generic.List<
                                    global::DralaVan.Shared.Models.TimeCard.OfflinePunch
                                >)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit attestation submission whose result is the deserialized bool.
            /// </summary>
            Task<bool> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.SubmitAttestation(
                global::DralaVan.Shared.Models.TimeCard.AttestationSurvey survey
            )
            {
                var arguments = new object[] { survey };
                return (Task<bool>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SubmitAttestation",
                            new[]
                            {
                                typeof(global::DralaVan.Shared.Models.TimeCard.AttestationSurvey)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit labor categories and departments lookup. usePunchProfile keeps its slot
            /// after employeeUid.
            /// </summary>
            Task<
                global::DralaVan.Modules.TimeCard.Models.LaborCategoriesAndDepartments
            > global::DralaVan.Modules.TimeCard.Services.ITimePunchService.GetLaborCategoriesAndDeptsForEmployee(
                int clientId,
                long employeeUid,
                bool usePunchProfile
            )
            {
                var arguments = new object[] { clientId, employeeUid, usePunchProfile };
                return (Task<
                    global::DralaVan.Modules.TimeCard.Models.LaborCategoriesAndDepartments
                >)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetLaborCategoriesAndDeptsForEmployee",
                            new[] { typeof(int), typeof(long), typeof(bool) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit single offline punch post returning PunchResponse.
            /// </summary>
            Task<global::DralaVan.Shared.Models.TimeCard.PunchResponse> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.PostOfflinePunch(
                global::DralaVan.Shared.Models.TimeCard.OfflinePunch punch
            )
            {
                var arguments = new object[] { punch };
                return (Task<global::DralaVan.Shared.Models.TimeCard.PunchResponse>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostOfflinePunch",
                            new[]
                            {
                                typeof(global::DralaVan.Shared.Models.TimeCard.OfflinePunch)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit bulk punch submission. The ids and the request object stay in separate
            /// slots.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.SubmitBulkPunches(
                int clientId,
                long employeeId,
                global::DralaVan.Modules.TimeCard.Models.EmployeeBulkPunchesRequest request
            )
            {
                var arguments = new object[] { clientId, employeeId, request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SubmitBulkPunches",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(
                                    global::DralaVan.Modules.TimeCard.Models.EmployeeBulkPunchesRequest
                                )
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit meal attestation questions lookup by client and date text.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.GetMealAttestationQuestions(
                int clientId,
                string date
            )
            {
                var arguments = new object[] { clientId, date };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetMealAttestationQuestions",
                            new[] { typeof(int), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit custom attestation questions lookup for one employee.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.GetCustomAttestationQuestions(
                int clientId,
                long employeeUid
            )
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetCustomAttestationQuestions",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit custom attestation answer post. The order client, employee, answer must
            /// match the type list.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.PostCustomAttestationResponse(
                int clientId,
                long employeeUid,
                global::DralaVan.Shared.Models.TimeCard.CustomAttestation customAttestation
            )
            {
                var arguments = new object[] { clientId, employeeUid, customAttestation };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "PostCustomAttestationResponse",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(
                                    global::DralaVan.Shared.Models.TimeCard.CustomAttestation
                                )
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit mobile punch lookup that takes the employee id as a string.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.GetMobilePunchInformation(
                string employeeId
            )
            {
                var arguments = new object[] { employeeId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetMobilePunchInformation",
                            new[] { typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit pay item attestation lookup, raw response.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.GetPayItemAttestation(
                int clientId,
                long employeeUid
            )
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetPayItemAttestation",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit save of a pay item request list, forwarded without a count check.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.SavePayItemAttestation(
                global::System.Collections.Generic.List<
                    global::DralaVan.Modules.TimeCard.Models.PayItemRequest
                > request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "SavePayItemAttestation",
                            new[]
                            {
                                typeof(global::System.Collections.Generic.List<
                                    global::DralaVan.Modules.TimeCard.Models.PayItemRequest
                                >)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit labor codes lookup that deserializes into a list.
            /// </summary>
            Task<
                global::System.Collections.Generic.List<
                    global::DralaVan.Modules.TimeCard.Models.LaborCategoryItemsForEmployee
                >
            > global::DralaVan.Modules.TimeCard.Services.ITimePunchService.GetLaborCodesForEmployee(
                int clientId,
                long employeeId,
                string language
            )
            {
                var arguments = new object[] { clientId, employeeId, language };
                return (Task<
                    global::System.Collections.Generic.List<
                        global::DralaVan.Modules.TimeCard.Models.LaborCategoryItemsForEmployee
                    >
                >)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetLaborCodesForEmployee",
                            new[] { typeof(int), typeof(long), typeof(string) }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit employee punch edit from the edit model.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.EditEmployeePunch(
                global::DralaVan.Modules.TimeCard.Models.EmployeeEditPunchModel request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "EditEmployeePunch",
                            new[]
                            {
                                typeof(
                                    global::DralaVan.Modules.TimeCard.Models.EmployeeEditPunchModel
                                )
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit employee punch add from the punches request.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.AddEmployeePunch(
                global::DralaVan.Modules.TimeCard.Models.EmployeePunchesRequest request
            )
            {
                var arguments = new object[] { request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "AddEmployeePunch",
                            new[]
                            {
                                typeof(
                                    global::DralaVan.Modules.TimeCard.Models.EmployeePunchesRequest
                                )
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit hour edit. It shares its types with EditEmployeeHourEntry, and only the
            /// name differs.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.EditEmployeeHour(
                int clientId,
                long employeeId,
                global::DralaVan.Modules.TimeCard.Models.HourTimecard request
            )
            {
                var arguments = new object[] { clientId, employeeId, request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "EditEmployeeHour",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::DralaVan.Modules.TimeCard.Models.HourTimecard)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit hour entry edit, twin of the call above.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.EditEmployeeHourEntry(
                int clientId,
                long employeeId,
                global::DralaVan.Modules.TimeCard.Models.HourTimecard request
            )
            {
                var arguments = new object[] { clientId, employeeId, request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "EditEmployeeHourEntry",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::DralaVan.Modules.TimeCard.Models.HourTimecard)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit hour entry add with the TimeSheet payload.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.AddEmployeeHourEntry(
                int clientId,
                long employeeId,
                global::DralaVan.Shared.Models.TimeSheet.AddHourPayLoad request
            )
            {
                var arguments = new object[] { clientId, employeeId, request };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "AddEmployeeHourEntry",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::DralaVan.Shared.Models.TimeSheet.AddHourPayLoad)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit hour entry delete by Guid.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.DeleteEmployeeHourEntry(
                int clientId,
                long employeeId,
                global::System.Guid hourId
            )
            {
                var arguments = new object[] { clientId, employeeId, hourId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "DeleteEmployeeHourEntry",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::System.Guid)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit hour delete by Guid. Only the name separates it from the entry delete
            /// above.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.DeleteEmployeeHour(
                int clientId,
                long employeeId,
                global::System.Guid hourId
            )
            {
                var arguments = new object[] { clientId, employeeId, hourId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "DeleteEmployeeHour",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::System.Guid)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit punch delete. punchPairId must precede punchId in the array, since both are
            /// Guids and the type list cannot tell them apart.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.DeleteEmployeePunch(
                int clientId,
                long employeeId,
                global::System.Guid punchPairId,
                global::System.Guid punchId
            )
            {
                var arguments = new object[] { clientId, employeeId, punchPairId, punchId };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "DeleteEmployeePunch",
                            new[]
                            {
                                typeof(int),
                                typeof(long),
                                typeof(global::System.Guid),
                                typeof(global::System.Guid)
                            }
                        )
                        .Invoke(Client, arguments);
            }

            /// <summary>
            /// Explicit work-location lookup for one employee, raw response.
            /// </summary>
            Task<global::System.Net.Http.HttpResponseMessage> global::DralaVan.Modules.TimeCard.Services.ITimePunchService.GetWorkLocations(
                int clientId,
                long employeeUid
            )
            {
                var arguments = new object[] { clientId, employeeUid };
                return (Task<global::System.Net.Http.HttpResponseMessage>)
                    requestBuilder
                        .BuildRestResultFuncForMethod(
                            "GetWorkLocations",
                            new[] { typeof(int), typeof(long) }
                        )
                        .Invoke(Client, arguments);
            }
        }
    }
}
