#pragma warning disable
#nullable enable
namespace Refit.Implementation {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Net.Http;
    using global::System.Reflection;
    using global::System.Runtime.CompilerServices;
    using global::System.Threading.Tasks;
    using global::Refit;

    /// <inheritdoc />
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::DralaVan.SharedRefitInternalGenerated.Preserve]
    static class Generated {
        /// <inheritdoc />
        [global::DralaVan.SharedRefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanSharedServicesIAuthentication : global::DralaVan.Shared.Services.IAuthentication
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Held for the life of the instance and shared by both copies of every method; each
            /// request delegate comes from this builder, so the settings it was created with, such
            /// as how bodies are serialized, apply to all calls this class makes.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanSharedServicesIAuthentication(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Neither argument is checked for null; a null builder only shows up as a
                // NullReferenceException when the first method runs, not at construction.
                Client = client;
                this.requestBuilder = requestBuilder;
            }


            /// <inheritdoc />
            public Task<HttpResponseMessage> RefreshAuthToken(global::DralaVan.Shared.Models.RefreshTokenRequestModel model)
            {
                // A single-element array; a null model is stored as a null element rather than
                // rejected, so any complaint about a missing body comes from the builder's
                // delegate or the server, not from this method.
                var arguments = new object[] { model };
                // The builder lookup runs before the delegate is invoked, so if the name string or
                // the Type array no longer matches a RefreshAuthToken declaration on the interface
                // the call fails without sending anything. Because the declared result is
                // HttpResponseMessage, the response comes back without being deserialized; the
                // caller checks its status and disposes it.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("RefreshAuthToken", new Type[] { typeof(global::DralaVan.Shared.Models.RefreshTokenRequestModel) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> ExchangeAuthToken(global::DralaVan.Shared.Models.ExchangeTokenRequestModel model)
            {
                // Same shape as the refresh call, but the Type array names
                // ExchangeTokenRequestModel; that type together with the name string is what
                // selects the exchange declaration on the interface.
                var arguments = new object[] { model };
                // The cast succeeds only because the builder shapes its delegate's result from the
                // interface method's return type; changing that return type on the interface
                // without changing this cast gives an InvalidCastException at call time rather
                // than a compile error.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("ExchangeAuthToken", new Type[] { typeof(global::DralaVan.Shared.Models.ExchangeTokenRequestModel) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IAuthentication.RefreshAuthToken(global::DralaVan.Shared.Models.RefreshTokenRequestModel model)
            {
                // Explicit implementation of the interface member; when a public method of the
                // same signature also exists, calls made through an IAuthentication reference land
                // here.
                var arguments = new object[] { model };
                // Sends exactly the request the public RefreshAuthToken sends, since the key and
                // arguments are identical; an edit to one body has to be repeated in the other or
                // the two ways of calling will drift apart.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("RefreshAuthToken", new Type[] { typeof(global::DralaVan.Shared.Models.RefreshTokenRequestModel) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IAuthentication.ExchangeAuthToken(global::DralaVan.Shared.Models.ExchangeTokenRequestModel model)
            {
                // Argument count and order mirror the public ExchangeAuthToken exactly; both
                // arrays have length one.
                var arguments = new object[] { model };
                // Same lookup key as the public method, so the builder resolves both to one
                // interface declaration; route or verb changes belong on the interface, not in
                // these bodies.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("ExchangeAuthToken", new Type[] { typeof(global::DralaVan.Shared.Models.ExchangeTokenRequestModel) })(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::DralaVan.SharedRefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanSharedServicesIConversationalAssistant : global::DralaVan.Shared.Services.IConversationalAssistant
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Readonly, so the builder chosen at construction cannot be swapped later; a different
            /// builder means a new instance.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanSharedServicesIConversationalAssistant(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Client is a get-only property, so callers can read the HttpClient, for instance
                // its BaseAddress, but cannot replace it after construction.
                Client = client;
                this.requestBuilder = requestBuilder;
            }


            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAssistantFeatureFlag(string companyId, int clientId, string featureName)
            {
                // Three parameters become a three-element array in declaration order; clientId is
                // an int and is boxed, so for clientId 42 the middle element is a boxed 42, not
                // the string "42", and how it is written into the request is left to the builder.
                var arguments = new object[] { companyId, clientId, featureName };
                // The Type array lists string, int, string in the same order as the arguments; if
                // the interface parameters are reordered, both arrays here must change with them
                // or the lookup no longer finds the method.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAssistantFeatureFlag", new Type[] { typeof(string), typeof(int), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IConversationalAssistant.GetAssistantFeatureFlag(string companyId, int clientId, string featureName)
            {
                // Null companyId or featureName values stay null elements; nothing here
                // substitutes an empty string or trims input.
                var arguments = new object[] { companyId, clientId, featureName };
                // Explicit copy of the feature flag call; same name and types, so it reaches the
                // same declaration and sends the same request as the public method.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAssistantFeatureFlag", new Type[] { typeof(string), typeof(int), typeof(string) })(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::DralaVan.SharedRefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanSharedServicesIMobileChatService : global::DralaVan.Shared.Services.IMobileChatService
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Used by all eight operations of this service in both their public and explicit
            /// forms; it is the only path from these methods to the network.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanSharedServicesIMobileChatService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The HttpClient is passed straight into every request delegate, so its base
                // address, default headers and timeout govern all chat calls; none of these
                // methods sets them.
                Client = client;
                this.requestBuilder = requestBuilder;
            }


            /// <inheritdoc />
            public Task<HttpResponseMessage> GetToken(string platform)
            {
                // platform is passed through untouched; a null or empty string is not replaced or
                // validated before the request is built.
                var arguments = new object[] { platform };
                // The result is the raw response, so reading any token out of its body is left to
                // the caller.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetToken", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DralaVan.Shared.Models.Chat.PaginatedResult<global::DralaVan.Shared.Models.Chat.ContactModel>> GetChatCompanyDirectory(int pageNumber, int pageSize)
            {
                // Both paging values are boxed ints in declaration order; for page 3 with 20 per
                // page the array is {3, 20}, and swapping them here would silently ask for page 20
                // of size 3, since both slots are typed int and the key would still match.
                var arguments = new object[] { pageNumber, pageSize };
                // Unlike most calls here, the result is a typed PaginatedResult<ContactModel>, so
                // the delegate reads and deserializes the body before the task completes, and a
                // non-success status surfaces as an exception from the awaited task rather than as
                // a response the caller inspects.
                return (Task<global::DralaVan.Shared.Models.Chat.PaginatedResult<global::DralaVan.Shared.Models.Chat.ContactModel>>)requestBuilder.BuildRestResultFuncForMethod("GetChatCompanyDirectory", new Type[] { typeof(int), typeof(int) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateChannel(global::DralaVan.Shared.Models.Chat.CreateChannelModel channel)
            {
                // Whatever the builder does with this model, such as sending it as the body, is
                // decided by the interface declaration, not by this array.
                var arguments = new object[] { channel };
                // Raw response again: any data the server sends back about the new channel has to
                // be read from the HttpResponseMessage by the caller.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CreateChannel", new Type[] { typeof(global::DralaVan.Shared.Models.Chat.CreateChannelModel) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetCurrentUser()
            {
                // No parameters, so the argument array is empty but still allocated; the delegate
                // expects an array even when there is nothing to bind.
                var arguments = new object[] {};
                // An empty Type array selects the parameterless GetCurrentUser declaration; an
                // overload taking parameters would need its own key.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCurrentUser", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetUserData(List<string> chatUserIds)
            {
                // The list itself is the single argument, not its items; an empty list and a null
                // list are both passed on unchanged.
                var arguments = new object[] { chatUserIds };
                // The Type array names List<string> exactly; declaring the interface parameter as
                // another collection type would stop this key from matching.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUserData", new Type[] { typeof(List<string>) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<List<global::DralaVan.Shared.Models.Chat.ContactModel>> SearchChatContacts(string searchterm)
            {
                // searchterm goes through as given, including empty or whitespace-only values.
                var arguments = new object[] { searchterm };
                // Typed as Task<List<ContactModel>>, so the body is deserialized into a list
                // before the task completes; what an empty search yields depends on what the
                // server returns.
                return (Task<List<global::DralaVan.Shared.Models.Chat.ContactModel>>)requestBuilder.BuildRestResultFuncForMethod("SearchChatContacts", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> RenameChannel(global::DralaVan.Shared.Models.Chat.RenameChannelModel renameChannelModel)
            {
                var arguments = new object[] { renameChannelModel };
                // Same return handling as the other chat writes: the raw response, with status and
                // body left for the caller.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("RenameChannel", new Type[] { typeof(global::DralaVan.Shared.Models.Chat.RenameChannelModel) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateChannelMembers(global::DralaVan.Shared.Models.Chat.UpdateChannelMembersModel membersModel)
            {
                var arguments = new object[] { membersModel };
                // Body handling for membersModel follows the interface declaration; this method
                // only forwards it in position zero.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateChannelMembers", new Type[] { typeof(global::DralaVan.Shared.Models.Chat.UpdateChannelMembersModel) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IMobileChatService.GetToken(string platform)
            {
                // The explicit copies from here on repeat the public bodies one for one; each
                // reaches the same interface declaration through an identical key.
                var arguments = new object[] { platform };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetToken", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DralaVan.Shared.Models.Chat.PaginatedResult<global::DralaVan.Shared.Models.Chat.ContactModel>> global::DralaVan.Shared.Services.IMobileChatService.GetChatCompanyDirectory(int pageNumber, int pageSize)
            {
                var arguments = new object[] { pageNumber, pageSize };
                // Same typed result as the public GetChatCompanyDirectory, so an error status also
                // surfaces as an exception from this form.
                return (Task<global::DralaVan.Shared.Models.Chat.PaginatedResult<global::DralaVan.Shared.Models.Chat.ContactModel>>)requestBuilder.BuildRestResultFuncForMethod("GetChatCompanyDirectory", new Type[] { typeof(int), typeof(int) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IMobileChatService.CreateChannel(global::DralaVan.Shared.Models.Chat.CreateChannelModel channel)
            {
                var arguments = new object[] { channel };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CreateChannel", new Type[] { typeof(global::DralaVan.Shared.Models.Chat.CreateChannelModel) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IMobileChatService.GetCurrentUser()
            {
                // Empty argument and Type arrays again; a fresh empty array is allocated on every
                // call.
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCurrentUser", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IMobileChatService.GetUserData(List<string> chatUserIds)
            {
                var arguments = new object[] { chatUserIds };
                // The List<string> key must match the interface parameter type exactly, just as in
                // the public copy.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUserData", new Type[] { typeof(List<string>) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<List<global::DralaVan.Shared.Models.Chat.ContactModel>> global::DralaVan.Shared.Services.IMobileChatService.SearchChatContacts(string searchterm)
            {
                var arguments = new object[] { searchterm };
                // Deserializes into List<ContactModel> like the public method, so both callers see
                // the same typed result and the same failure behaviour.
                return (Task<List<global::DralaVan.Shared.Models.Chat.ContactModel>>)requestBuilder.BuildRestResultFuncForMethod("SearchChatContacts", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IMobileChatService.RenameChannel(global::DralaVan.Shared.Models.Chat.RenameChannelModel renameChannelModel)
            {
                var arguments = new object[] { renameChannelModel };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("RenameChannel", new Type[] { typeof(global::DralaVan.Shared.Models.Chat.RenameChannelModel) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IMobileChatService.UpdateChannelMembers(global::DralaVan.Shared.Models.Chat.UpdateChannelMembersModel membersModel)
            {
                var arguments = new object[] { membersModel };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateChannelMembers", new Type[] { typeof(global::DralaVan.Shared.Models.Chat.UpdateChannelMembersModel) })(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::DralaVan.SharedRefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanSharedServicesINextPayDate : global::DralaVan.Shared.Services.INextPayDate
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// The only link between these pay calls and the request machinery; both the observable
            /// and the task methods draw their delegates from it.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanSharedServicesINextPayDate(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Client is not null-checked; a null client only fails once a delegate tries to
                // send with it.
                Client = client;
                this.requestBuilder = requestBuilder;
            }


            /// <inheritdoc />
            public IObservable<global::DralaVan.Shared.Models.Pay.NextPayDate> GetNextPayDateObservable(string clientId, string empUid)
            {
                // clientId is a string here, unlike the int clientId in other services, so the
                // Type array below holds two string entries and a numeric id has to be formatted
                // by the caller first.
                var arguments = new object[] { clientId, empUid };
                // The result is an IObservable rather than a Task; with Refit such a result is
                // cold, so the request goes out when the observable is subscribed and each
                // subscription sends its own request.
                return (IObservable<global::DralaVan.Shared.Models.Pay.NextPayDate>)requestBuilder.BuildRestResultFuncForMethod("GetNextPayDateObservable", new Type[] { typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public IObservable<HttpResponseMessage> GetQuaviVoInformation(global::DralaVan.Shared.Models.Pay.QuaviVoRequestModel requestModel)
            {
                // GetQuaviVoInformation and GetQuaviVoInformationTask take the same parameter
                // type but have different names. Because the name is part of the lookup key, each
                // resolves to its own interface method despite the identical Type array.
                var arguments = new object[] { requestModel };
                // Each subscription to this observable yields a raw HttpResponseMessage, which the
                // subscriber then owns and disposes.
                return (IObservable<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetQuaviVoInformation", new Type[] { typeof(global::DralaVan.Shared.Models.Pay.QuaviVoRequestModel) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetQuaviVoInformationTask(global::DralaVan.Shared.Models.Pay.QuaviVoRequestModel requestModel)
            {
                // Same model type as the observable call, but the result is a Task, so the request
                // starts when the delegate is invoked rather than when something subscribes.
                var arguments = new object[] { requestModel };
                // The lookup key differs from the observable method only by name; the cast to
                // Task<HttpResponseMessage> relies on the interface declaring a Task here.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetQuaviVoInformationTask", new Type[] { typeof(global::DralaVan.Shared.Models.Pay.QuaviVoRequestModel) })(Client, arguments);
            }

            /// <inheritdoc />
            IObservable<global::DralaVan.Shared.Models.Pay.NextPayDate> global::DralaVan.Shared.Services.INextPayDate.GetNextPayDateObservable(string clientId, string empUid)
            {
                var arguments = new object[] { clientId, empUid };
                // Explicit copy of the observable call; subscribing to its result twice still
                // sends two requests.
                return (IObservable<global::DralaVan.Shared.Models.Pay.NextPayDate>)requestBuilder.BuildRestResultFuncForMethod("GetNextPayDateObservable", new Type[] { typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            IObservable<HttpResponseMessage> global::DralaVan.Shared.Services.INextPayDate.GetQuaviVoInformation(global::DralaVan.Shared.Models.Pay.QuaviVoRequestModel requestModel)
            {
                var arguments = new object[] { requestModel };
                // Same key and cast as the public observable method, so both forms resolve to one
                // declaration.
                return (IObservable<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetQuaviVoInformation", new Type[] { typeof(global::DralaVan.Shared.Models.Pay.QuaviVoRequestModel) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.INextPayDate.GetQuaviVoInformationTask(global::DralaVan.Shared.Models.Pay.QuaviVoRequestModel requestModel)
            {
                var arguments = new object[] { requestModel };
                // Explicit form of the task method; the request is already under way when this
                // returns.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetQuaviVoInformationTask", new Type[] { typeof(global::DralaVan.Shared.Models.Pay.QuaviVoRequestModel) })(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::DralaVan.SharedRefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanSharedServicesINextShiftsData : global::DralaVan.Shared.Services.INextShiftsData
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Shared by both forms of GetNextShiftsData.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanSharedServicesINextShiftsData(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Stored as given; the HttpClient's base address decides which host the shift
                // request reaches.
                Client = client;
                this.requestBuilder = requestBuilder;
            }


            /// <inheritdoc />
            public IObservable<global::DralaVan.Shared.Models.Schedule.NextShiftsData> GetNextShiftsData(int clientId, string startAt, string endAt)
            {
                // startAt and endAt are strings, so the date format is fixed by the caller;
                // nothing here parses them or checks that startAt precedes endAt.
                var arguments = new object[] { clientId, startAt, endAt };
                // Observable typed as NextShiftsData: each subscription issues the request and
                // deserializes the body into one NextShiftsData value.
                return (IObservable<global::DralaVan.Shared.Models.Schedule.NextShiftsData>)requestBuilder.BuildRestResultFuncForMethod("GetNextShiftsData", new Type[] { typeof(int), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            IObservable<global::DralaVan.Shared.Models.Schedule.NextShiftsData> global::DralaVan.Shared.Services.INextShiftsData.GetNextShiftsData(int clientId, string startAt, string endAt)
            {
                var arguments = new object[] { clientId, startAt, endAt };
                // Same key and argument order as the public method; int, string, string must stay
                // in step with the interface parameters.
                return (IObservable<global::DralaVan.Shared.Models.Schedule.NextShiftsData>)requestBuilder.BuildRestResultFuncForMethod("GetNextShiftsData", new Type[] { typeof(int), typeof(string), typeof(string) })(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::DralaVan.SharedRefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanSharedServicesIProcessflowWorkflowService : global::DralaVan.Shared.Services.IProcessflowWorkflowService
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Serves the three workflow calls and their explicit copies.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanSharedServicesIProcessflowWorkflowService(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }


            /// <inheritdoc />
            public Task<HttpResponseMessage> GetInstanceDetails(int companyId, Guid workFlowInstanceId)
            {
                // companyId is boxed as an int and the workflow instance id as a boxed Guid; both
                // are value types, so neither element can be null.
                var arguments = new object[] { companyId, workFlowInstanceId };
                // Key is the name plus int and Guid; another interface method with the same name
                // but different parameter types would get its own delegate.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetInstanceDetails", new Type[] { typeof(int), typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetActivityFeeds(int companyId, Guid workFlowInstanceId)
            {
                // Same parameter shape as GetInstanceDetails; only the name in the key tells the
                // two calls apart.
                var arguments = new object[] { companyId, workFlowInstanceId };
                // Because the Type arrays are identical, a name typo that happened to match the
                // other method would send the wrong request with no error.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetActivityFeeds", new Type[] { typeof(int), typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> SubmitWorkflowInstance(global::DralaVan.Shared.Models.TasksAndNotifications.SubmitWorkflowInstanceActivityRequest request, Guid workFlowInstanceId)
            {
                // The request model comes first and the instance id second, matching the interface
                // order; the Type array repeats that order.
                var arguments = new object[] { request, workFlowInstanceId };
                // Raw response returned; any result of the submission is read from the
                // HttpResponseMessage by the caller.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("SubmitWorkflowInstance", new Type[] { typeof(global::DralaVan.Shared.Models.TasksAndNotifications.SubmitWorkflowInstanceActivityRequest), typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IProcessflowWorkflowService.GetInstanceDetails(int companyId, Guid workFlowInstanceId)
            {
                var arguments = new object[] { companyId, workFlowInstanceId };
                // Explicit copy; same key as the public GetInstanceDetails.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetInstanceDetails", new Type[] { typeof(int), typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IProcessflowWorkflowService.GetActivityFeeds(int companyId, Guid workFlowInstanceId)
            {
                var arguments = new object[] { companyId, workFlowInstanceId };
                // Explicit copy of the activity feed call; same key and result handling.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetActivityFeeds", new Type[] { typeof(int), typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IProcessflowWorkflowService.SubmitWorkflowInstance(global::DralaVan.Shared.Models.TasksAndNotifications.SubmitWorkflowInstanceActivityRequest request, Guid workFlowInstanceId)
            {
                var arguments = new object[] { request, workFlowInstanceId };
                // Explicit copy of the submission; the model and Guid keep their positions.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("SubmitWorkflowInstance", new Type[] { typeof(global::DralaVan.Shared.Models.TasksAndNotifications.SubmitWorkflowInstanceActivityRequest), typeof(Guid) })(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::DralaVan.SharedRefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanSharedServicesIPushNotificationService : global::DralaVan.Shared.Services.IPushNotificationService
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Used by the device registration and all three preference calls.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanSharedServicesIPushNotificationService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The client's default headers and base address apply to every push notification
                // request, since no method here sets them.
                Client = client;
                this.requestBuilder = requestBuilder;
            }


            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateorUpdateDeviceRegistration(global::DralaVan.Shared.Models.DeviceRegistration model)
            {
                // The registration model goes in as the only element; how it reaches the server is
                // set by the interface declaration.
                var arguments = new object[] { model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CreateorUpdateDeviceRegistration", new Type[] { typeof(global::DralaVan.Shared.Models.DeviceRegistration) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateNotificationPreferences(string userId, bool turnOnNotifications)
            {
                // turnOnNotifications is a plain bool, so it always carries true or false; unlike
                // the bool? flags in the schedule service it cannot be null.
                var arguments = new object[] { userId, turnOnNotifications };
                // Key is string then bool; passing the arguments in the other order is not
                // possible here because the array is built from the named parameters.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateNotificationPreferences", new Type[] { typeof(string), typeof(bool) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetNotificationPreferences(string language)
            {
                // language is passed as given; an empty or null value is not replaced with a
                // default here.
                var arguments = new object[] { language };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetNotificationPreferences", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateNotificationPreferencesByMessageName(string userId, string messageName, bool turnOnNotification)
            {
                // Three arguments in declaration order: userId, messageName, turnOnNotification;
                // for false the last element is a boxed false, not null.
                var arguments = new object[] { userId, messageName, turnOnNotification };
                // The Type array string, string, bool mirrors the argument array position by
                // position; the first two slots share a type, so swapping userId and messageName
                // in the interface would still match this key.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateNotificationPreferencesByMessageName", new Type[] { typeof(string), typeof(string), typeof(bool) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IPushNotificationService.CreateorUpdateDeviceRegistration(global::DralaVan.Shared.Models.DeviceRegistration model)
            {
                var arguments = new object[] { model };
                // Explicit copy of the registration call with the same key.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CreateorUpdateDeviceRegistration", new Type[] { typeof(global::DralaVan.Shared.Models.DeviceRegistration) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IPushNotificationService.UpdateNotificationPreferences(string userId, bool turnOnNotifications)
            {
                var arguments = new object[] { userId, turnOnNotifications };
                // Explicit copy; the bool is boxed just as in the public method.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateNotificationPreferences", new Type[] { typeof(string), typeof(bool) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IPushNotificationService.GetNotificationPreferences(string language)
            {
                var arguments = new object[] { language };
                // Explicit copy of the preferences read.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetNotificationPreferences", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IPushNotificationService.UpdateNotificationPreferencesByMessageName(string userId, string messageName, bool turnOnNotification)
            {
                var arguments = new object[] { userId, messageName, turnOnNotification };
                // Explicit copy of the per-message preference update; same three-slot key.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateNotificationPreferencesByMessageName", new Type[] { typeof(string), typeof(string), typeof(bool) })(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::DralaVan.SharedRefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanSharedServicesIRecognition : global::DralaVan.Shared.Services.IRecognition
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Shared by the recognition token, profile and list calls.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanSharedServicesIRecognition(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Both constructor arguments are kept for the instance's lifetime.
                Client = client;
                this.requestBuilder = requestBuilder;
            }


            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAuthTokenAsync(int clientId, long employeeUid)
            {
                // employeeUid is a long; an int passed at the call site is widened to long before
                // boxing, so the array holds a boxed long that matches typeof(long) in the key.
                var arguments = new object[] { clientId, employeeUid };
                // Raw response; any token in the body is read by the caller.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAuthTokenAsync", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetEmployeeProfile(int clientId, long employeeUid)
            {
                // Same int and long pair as the token call.
                var arguments = new object[] { clientId, employeeUid };
                // Only the name string separates this key from GetAuthTokenAsync, since the
                // parameter types are the same.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeProfile", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public IObservable<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.RecognitionModel>> GetAllRecognitions(int limit, int offset, int? recipient, int? user_context)
            {
                // limit and offset are required ints, recipient and user_context are int?; for
                // limit 10, offset 30 and a null recipient the array is {10, 30, null,
                // user_context}, because a null int? boxes to a null reference while a value boxes
                // to a plain int.
                var arguments = new object[] { limit, offset, recipient, user_context };
                // The Type array still says int? for the last two slots even when their elements
                // are null; the key comes from declared types, not runtime values, so null
                // arguments never change which method is found. Each subscription sends the
                // request and deserializes one page.
                return (IObservable<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.RecognitionModel>>)requestBuilder.BuildRestResultFuncForMethod("GetAllRecognitions", new Type[] { typeof(int), typeof(int), typeof(int?), typeof(int?) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IRecognition.GetAuthTokenAsync(int clientId, long employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                // Explicit copy of the token call.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAuthTokenAsync", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IRecognition.GetEmployeeProfile(int clientId, long employeeUid)
            {
                var arguments = new object[] { clientId, employeeUid };
                // Explicit copy of the profile call.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeProfile", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            IObservable<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.RecognitionModel>> global::DralaVan.Shared.Services.IRecognition.GetAllRecognitions(int limit, int offset, int? recipient, int? user_context)
            {
                var arguments = new object[] { limit, offset, recipient, user_context };
                // Explicit copy of the recognition list; the same observable behaviour applies.
                return (IObservable<global::DralaVan.Shared.Models.Recognition.RecognitionPaginatedResult<global::DralaVan.Shared.Models.Recognition.RecognitionModel>>)requestBuilder.BuildRestResultFuncForMethod("GetAllRecognitions", new Type[] { typeof(int), typeof(int), typeof(int?), typeof(int?) })(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::DralaVan.SharedRefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanSharedServicesIScheduleService : global::DralaVan.Shared.Services.IScheduleService
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// The single builder behind every schedule, request, shift and availability call of
            /// this service.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanSharedServicesIScheduleService(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Every one of this service's calls shares this HttpClient, so a change to its
                // headers affects all of them at once.
                Client = client;
                this.requestBuilder = requestBuilder;
            }


            /// <inheritdoc />
            public Task<HttpResponseMessage> GetUserSettings()
            {
                // Parameterless call; the empty array still has to be passed.
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUserSettings", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<List<global::DralaVan.Shared.Models.Schedule.FeatureFlag>> GetFeatureFlags()
            {
                var arguments = new object[] {};
                // Typed list of FeatureFlag, so the body is deserialized before the task completes
                // and an error status surfaces as an exception rather than a response.
                return (Task<List<global::DralaVan.Shared.Models.Schedule.FeatureFlag>>)requestBuilder.BuildRestResultFuncForMethod("GetFeatureFlags", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetOpenShiftsCount(string startAt, string endAt)
            {
                // Date range as two strings; format and ordering are the caller's concern.
                var arguments = new object[] { startAt, endAt };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetOpenShiftsCount", new Type[] { typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetRequestsCount()
            {
                // Another parameterless call returning the raw response.
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetRequestsCount", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetLaborCosting()
            {
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetLaborCosting", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetMobilePunchInformation(string employeeId)
            {
                // employeeId is a string here, while many later calls take it as a Guid; the
                // caller chooses the format.
                var arguments = new object[] { employeeId };
                // Shares the single string parameter type with the observable method below; the
                // names alone keep the two keys apart.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetMobilePunchInformation", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public IObservable<global::DralaVan.Shared.Models.TimeCard.PunchInformation> GetMobilePunchInformationObservable(string employeeId)
            {
                var arguments = new object[] { employeeId };
                // Observable version: the request is sent per subscription and the body is
                // deserialized into one PunchInformation.
                return (IObservable<global::DralaVan.Shared.Models.TimeCard.PunchInformation>)requestBuilder.BuildRestResultFuncForMethod("GetMobilePunchInformationObservable", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>> GetUserCalendarEventsObservable(int clientId, long employeeId)
            {
                // clientId as int and employeeId as long, boxed in that order.
                var arguments = new object[] { clientId, employeeId };
                // The result here is a Task of a list rather than an IObservable, so the request
                // starts when the delegate is invoked.
                return (Task<List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>>)requestBuilder.BuildRestResultFuncForMethod("GetUserCalendarEventsObservable", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetMonthSchedule(string startAt)
            {
                var arguments = new object[] { startAt };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetMonthSchedule", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetTeamMonthSchedule(string currentDate, bool excludeOpenShifts)
            {
                // excludeOpenShifts is a plain bool, always true or false.
                var arguments = new object[] { currentDate, excludeOpenShifts };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetTeamMonthSchedule", new Type[] { typeof(string), typeof(bool) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<global::DralaVan.Shared.Models.Schedule.RequestsReceivedResponseModel> GetReceivedRequests(string startAt, string endAt, int page, int pageSize, string sort, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hidePendingRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests, Guid? selectedEmployeeId)
            {
                // Fourteen arguments in declaration order; the nullable flags may be null, so with
                // only hideTradeRequests set the array has a value at index 5 and nulls at 6 to 12
                // when the other flags are null.
                var arguments = new object[] { startAt, endAt, page, pageSize, sort, hideTradeRequests, hideCoverRequests, hideDropRequests, hideOpenRequests, hidePendingRequests, hideApprovedRequests, hideRejectedRequests, hideCanceledRequests, selectedEmployeeId };
                // The Type array has the same fourteen entries in the same order; index 5 is
                // typeof(bool?) whether or not element 5 is null. The typed
                // RequestsReceivedResponseModel result means the body is deserialized and error
                // statuses throw.
                return (Task<global::DralaVan.Shared.Models.Schedule.RequestsReceivedResponseModel>)requestBuilder.BuildRestResultFuncForMethod("GetReceivedRequests", new Type[] { typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(Guid?) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<T> GetPickupVerifiedOpenShifts<T>(string startAt, string endAt)
            {
                // Two string arguments; the generic type is not part of this array.
                var arguments = new object[] { startAt, endAt };
                // The third builder argument carries T's runtime type so the builder can close the
                // generic declaration over it; called as
                // GetPickupVerifiedOpenShifts<List<string>>, typeof(T) is List<string> and the
                // body is deserialized into that.
                return (Task<T>)requestBuilder.BuildRestResultFuncForMethod("GetPickupVerifiedOpenShifts", new Type[] { typeof(string), typeof(string) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetExpandedScheduleFilters(string employeeId, string locationId, string positionId, string departmentId, string activityTypeId, string currentDate)
            {
                // Six strings in a row; because every slot is a string, putting two of them in the
                // wrong order would still match the key and send the values under the wrong
                // parameters.
                var arguments = new object[] { employeeId, locationId, positionId, departmentId, activityTypeId, currentDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetExpandedScheduleFilters", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetEmployeeAccessibleDropdownsOptions(Guid employeeId, Guid? locationId)
            {
                // locationId is Guid?, so a null location becomes a null element while employeeId,
                // a plain Guid, is always present.
                var arguments = new object[] { employeeId, locationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeAccessibleDropdownsOptions", new Type[] { typeof(Guid), typeof(Guid?) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetSentRequests(string startAt, string endAt, int page, int pageSize, string sort, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hidePendingRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests, Guid? selectedEmployeeId)
            {
                // Same fourteen parameters as GetReceivedRequests, but this method returns the raw
                // response instead of a typed model.
                var arguments = new object[] { startAt, endAt, page, pageSize, sort, hideTradeRequests, hideCoverRequests, hideDropRequests, hideOpenRequests, hidePendingRequests, hideApprovedRequests, hideRejectedRequests, hideCanceledRequests, selectedEmployeeId };
                // Identical Type array to GetReceivedRequests; only the name string selects the
                // sent-requests declaration.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetSentRequests", new Type[] { typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(Guid?) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> PickUpCoverRequest(long id)
            {
                // id is a long; a value such as 12345 is boxed as long, matching the key below.
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PickUpCoverRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> CancelOpenShiftRequest(long id)
            {
                // Same single long shape as the pick-up and cancel calls around it; the name is
                // the only difference in the key.
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CancelOpenShiftRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> PickUpTradeRequest(long id)
            {
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PickUpTradeRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> SendRequestForOpenShift(global::DralaVan.Shared.Models.Schedule.ShiftOpenSendRequestModel request)
            {
                // The open shift request model is the only argument.
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("SendRequestForOpenShift", new Type[] { typeof(global::DralaVan.Shared.Models.Schedule.ShiftOpenSendRequestModel) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetWeeklyScheduleByEmployeeModel(DateTime currentDate, string employeeId, string locationId, string positionId, string departmentId, string workSiteId, string activityTypeId, bool showOnlyDirectReports, bool showTimeOffs, string workLocationId)
            {
                // Ten arguments starting with a DateTime; the DateTime is boxed as is, with its
                // Kind unchanged, and the builder decides how it is formatted.
                var arguments = new object[] { currentDate, employeeId, locationId, positionId, departmentId, workSiteId, activityTypeId, showOnlyDirectReports, showTimeOffs, workLocationId };
                // The two bool slots sit at indexes 7 and 8 between strings; adding a parameter to
                // the interface means inserting its value and its type at the same position in
                // both arrays.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetWeeklyScheduleByEmployeeModel", new Type[] { typeof(DateTime), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool), typeof(bool), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetMonthScheduleInfo(DateTime currentDate)
            {
                // A single DateTime; as elsewhere, its formatting is left to the builder.
                var arguments = new object[] { currentDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetMonthScheduleInfo", new Type[] { typeof(DateTime) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetOpenShiftsMonthScheduleInfo(DateTime currentDate)
            {
                // Same DateTime-only shape as GetMonthScheduleInfo; the name keeps the keys apart.
                var arguments = new object[] { currentDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetOpenShiftsMonthScheduleInfo", new Type[] { typeof(DateTime) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAllRequestsBySupervisor(string startAt, string endAt, int page, int pageSize, string sort, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests)
            {
                // Twelve arguments: the received and sent request list shape without
                // hidePendingRequests or selectedEmployeeId.
                var arguments = new object[] { startAt, endAt, page, pageSize, sort, hideTradeRequests, hideCoverRequests, hideDropRequests, hideOpenRequests, hideApprovedRequests, hideRejectedRequests, hideCanceledRequests };
                // The Type array shrinks to match, seven bool? entries after the five leading
                // slots.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAllRequestsBySupervisor", new Type[] { typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAllRequestsMonthlyInfo(string currentDate, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests)
            {
                // A date string followed by seven bool? flags, any of which may be null.
                var arguments = new object[] { currentDate, hideTradeRequests, hideCoverRequests, hideDropRequests, hideOpenRequests, hideApprovedRequests, hideRejectedRequests, hideCanceledRequests };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAllRequestsMonthlyInfo", new Type[] { typeof(string), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> ApproveRequest(long id, string path, string force)
            {
                // id as long, then path and force as strings; force is a string, not a bool, so
                // the caller supplies its text.
                var arguments = new object[] { id, path, force };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("ApproveRequest", new Type[] { typeof(long), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> RejectRequest<T>(long id, T rejectRequestModel)
            {
                // The model is boxed from T; when T is a value type it is boxed here, and when it
                // is a reference type the reference is stored.
                var arguments = new object[] { id, rejectRequestModel };
                // typeof(T) appears twice: in the parameter Type array it describes the model
                // slot, and in the generic argument array it tells the builder how to close the
                // generic interface method.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("RejectRequest", new Type[] { typeof(long), typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> CancelDropRequest(long id)
            {
                var arguments = new object[] { id };
                // Single long id key like the other cancel calls.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CancelDropRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> CancelCoverRequest(long id)
            {
                var arguments = new object[] { id };
                // Cancel calls differ only by name in their keys.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CancelCoverRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> CancelTradeRequest(long id)
            {
                var arguments = new object[] { id };
                // Same single-long key as the other cancellations.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CancelTradeRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetEmployeesForRequestsFilter()
            {
                var arguments = new object[] {};
                // Parameterless; raw response.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeesForRequestsFilter", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> PublishSchedule<T>(T scheduleModel)
            {
                // The schedule model of type T is the one argument.
                var arguments = new object[] { scheduleModel };
                // Generic argument array carries T so the builder can match and close
                // PublishSchedule<T>.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PublishSchedule", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetActivityTypes(DateTime shiftDate, Guid locationId)
            {
                // DateTime first, then Guid; both boxed value types.
                var arguments = new object[] { shiftDate, locationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetActivityTypes", new Type[] { typeof(DateTime), typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetWorkBreaks()
            {
                var arguments = new object[] {};
                // No arguments.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetWorkBreaks", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetEmployeesByEmployment(string filter)
            {
                // filter is a string passed as given.
                var arguments = new object[] { filter };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeesByEmployment", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetDefaultLaborCostingByEmployee(Guid employeeId)
            {
                // A Guid employeeId, unlike the string form used by some other calls.
                var arguments = new object[] { employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetDefaultLaborCostingByEmployee", new Type[] { typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetEmploymentsInfoForEmployee(Guid employeeId, Guid locationId)
            {
                // Two Guids in a row; swapping employeeId and locationId would still match the key
                // since both are Guid.
                var arguments = new object[] { employeeId, locationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmploymentsInfoForEmployee", new Type[] { typeof(Guid), typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetEmploymentsInfo(Guid locationId)
            {
                // One Guid argument.
                var arguments = new object[] { locationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmploymentsInfo", new Type[] { typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetLocationDropdownOptions()
            {
                // No arguments.
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetLocationDropdownOptions", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetLocationDropdownOptionsForEmployee(Guid employeeId)
            {
                // One Guid argument.
                var arguments = new object[] { employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetLocationDropdownOptionsForEmployee", new Type[] { typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> DeleteRepeatedShift(Guid repeatedShiftIdGuid, object request)
            {
                // request is typed object, so the key below uses typeof(object) regardless of the
                // runtime type of whatever is passed.
                var arguments = new object[] { repeatedShiftIdGuid, request };
                // Lookup depends on the declared object parameter, so passing different model
                // types never changes which declaration is found; how the body is serialized is up
                // to the builder.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("DeleteRepeatedShift", new Type[] { typeof(Guid), typeof(object) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> DeleteShift(Guid shiftId, object request)
            {
                // Same Guid and object shape as DeleteRepeatedShift.
                var arguments = new object[] { shiftId, request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("DeleteShift", new Type[] { typeof(Guid), typeof(object) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<T> GetWorksites<T>()
            {
                // No parameters, but the generic argument array is not empty.
                var arguments = new object[] {};
                // An empty parameter Type array together with typeof(T) in the generic array; the
                // builder closes GetWorksites<T> and deserializes the body into T.
                return (Task<T>)requestBuilder.BuildRestResultFuncForMethod("GetWorksites", new Type[] {  }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetRepeatedShiftData(long repeatedShiftId)
            {
                // repeatedShiftId is a long here, while DeleteRepeatedShift takes a Guid.
                var arguments = new object[] { repeatedShiftId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetRepeatedShiftData", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateShift<T>(T model)
            {
                var arguments = new object[] { model };
                // Generic array carries T; the model slot type is also T.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CreateShift", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateShift<T>(T model, Guid id)
            {
                // Model first, Guid id second, matching the interface order.
                var arguments = new object[] { model, id };
                // Key is T then Guid, plus T in the generic array.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateShift", new Type[] { typeof(T), typeof(Guid) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateOneRepeatedShift<T>(T model)
            {
                var arguments = new object[] { model };
                // Single T model; generic array carries T.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateOneRepeatedShift", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateRepeatedShifts<T>(T model, long repeatedShiftId, bool isAssignedChangedToOpen, bool isSplitFollowingShifts)
            {
                // Four arguments: the model, a long id and two bools, always true or false.
                var arguments = new object[] { model, repeatedShiftId, isAssignedChangedToOpen, isSplitFollowingShifts };
                // Type array T, long, bool, bool, and T again in the generic array.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateRepeatedShifts", new Type[] { typeof(T), typeof(long), typeof(bool), typeof(bool) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> ShiftAcknowledgementConfirm<T>(T shiftIds)
            {
                // shiftIds is typed T, so the caller picks the collection type.
                var arguments = new object[] { shiftIds };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("ShiftAcknowledgementConfirm", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> ShiftAcknowledgementReject<T>(T shiftIds)
            {
                // Same shape as the confirmation; the name separates the two keys.
                var arguments = new object[] { shiftIds };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("ShiftAcknowledgementReject", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> PostDropRequest<T>(T request)
            {
                // Request of type T is the only argument.
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostDropRequest", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> PostCoverRequest<T>(T request)
            {
                // Same shape as PostDropRequest.
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostCoverRequest", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetCoverEmployees(Guid ShiftId, long? RepeatedShiftId, DateTime? RepeatedShiftDate)
            {
                // Guid, long? and DateTime?; the two nullable slots can hold null elements.
                var arguments = new object[] { ShiftId, RepeatedShiftId, RepeatedShiftDate };
                // Type array repeats Guid, long?, DateTime? regardless of nulls.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCoverEmployees", new Type[] { typeof(Guid), typeof(long?), typeof(DateTime?) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<List<T>> GetTradeShifts<T>(string StartAt, string EndAt, Guid? SelectedPositionId, Guid ShiftId, Guid? EmployeeIdForTrade)
            {
                // Five arguments; SelectedPositionId and EmployeeIdForTrade are Guid? and may be
                // null, ShiftId is a plain Guid.
                var arguments = new object[] { StartAt, EndAt, SelectedPositionId, ShiftId, EmployeeIdForTrade };
                // The result is Task<List<T>> while the generic array carries only T; the builder
                // closes the method over T and deserializes the body into a list of T.
                return (Task<List<T>>)requestBuilder.BuildRestResultFuncForMethod("GetTradeShifts", new Type[] { typeof(string), typeof(string), typeof(Guid?), typeof(Guid), typeof(Guid?) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetStates(string countryCode)
            {
                // countryCode string passed as given.
                var arguments = new object[] { countryCode };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetStates", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetCountries()
            {
                // No arguments.
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCountries", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> PostTradeRequest<T>(T request)
            {
                // Trade request model of type T.
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostTradeRequest", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<T> GetAllowShiftTradeEmpNotSamePosition<T>()
            {
                // Parameterless generic call; the body is deserialized into T.
                var arguments = new object[] {};
                return (Task<T>)requestBuilder.BuildRestResultFuncForMethod("GetAllowShiftTradeEmpNotSamePosition", new Type[] {  }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<List<T>> GetShiftTradeJobs<T>()
            {
                // Parameterless; the result is a list of T.
                var arguments = new object[] {};
                return (Task<List<T>>)requestBuilder.BuildRestResultFuncForMethod("GetShiftTradeJobs", new Type[] {  }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<List<T>> GetShiftTradeEmployees<T>(Guid SelectedPositionId, Guid TradeShiftPositionId, Guid departmentId, Guid locationId)
            {
                // Four Guids in a row; since all share a type, their order here must follow the
                // interface exactly.
                var arguments = new object[] { SelectedPositionId, TradeShiftPositionId, departmentId, locationId };
                // The result is a List<T> built from the response body.
                return (Task<List<T>>)requestBuilder.BuildRestResultFuncForMethod("GetShiftTradeEmployees", new Type[] { typeof(Guid), typeof(Guid), typeof(Guid), typeof(Guid) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAvailabilities(string startAt, string endAt)
            {
                // Two date strings.
                var arguments = new object[] { startAt, endAt };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAvailabilities", new Type[] { typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetCustomAvailabilities(string empoyeeId, string startAt, string endAt)
            {
                // The first parameter, empoyeeId, is a string like the dates, so all three slots
                // are string.
                var arguments = new object[] { empoyeeId, startAt, endAt };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCustomAvailabilities", new Type[] { typeof(string), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetRepeatedAvailabilities(string empoyeeId)
            {
                // A single string id.
                var arguments = new object[] { empoyeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetRepeatedAvailabilities", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetAvailabilityById(long id)
            {
                // long id.
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAvailabilityById", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateAvailability<T>(T model)
            {
                // Model of type T.
                var arguments = new object[] { model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CreateAvailability", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateRepeatedAvailability<T>(long id, T model)
            {
                // id as long first, model second.
                var arguments = new object[] { id, model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateRepeatedAvailability", new Type[] { typeof(long), typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateCustomAvailability<T>(long id, T model)
            {
                // Same shape as UpdateRepeatedAvailability; name separates them.
                var arguments = new object[] { id, model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateCustomAvailability", new Type[] { typeof(long), typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> DeleteAvailability(long id)
            {
                // long id.
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("DeleteAvailability", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> DeleteRepeatedAvailability(long id)
            {
                // Same single-long key as DeleteAvailability.
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("DeleteRepeatedAvailability", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetRequestsForShift(Guid ShiftId)
            {
                // One Guid.
                var arguments = new object[] { ShiftId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetRequestsForShift", new Type[] { typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetReceivedRequestsForShift(Guid ShiftId, string StartAt)
            {
                // Guid then string.
                var arguments = new object[] { ShiftId, StartAt };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetReceivedRequestsForShift", new Type[] { typeof(Guid), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetWorkLocations()
            {
                // No arguments.
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetWorkLocations", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            public Task<HttpResponseMessage> GetEmployeesWithDefaultWorkLocations()
            {
                // No arguments; the last public method before the explicit copies.
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeesWithDefaultWorkLocations", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetUserSettings()
            {
                // Explicit copies of every schedule method follow; each repeats its public
                // counterpart's key, arguments and cast.
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetUserSettings", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<List<global::DralaVan.Shared.Models.Schedule.FeatureFlag>> global::DralaVan.Shared.Services.IScheduleService.GetFeatureFlags()
            {
                var arguments = new object[] {};
                // Typed list result, as in the public method.
                return (Task<List<global::DralaVan.Shared.Models.Schedule.FeatureFlag>>)requestBuilder.BuildRestResultFuncForMethod("GetFeatureFlags", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetOpenShiftsCount(string startAt, string endAt)
            {
                var arguments = new object[] { startAt, endAt };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetOpenShiftsCount", new Type[] { typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetRequestsCount()
            {
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetRequestsCount", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetLaborCosting()
            {
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetLaborCosting", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetMobilePunchInformation(string employeeId)
            {
                var arguments = new object[] { employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetMobilePunchInformation", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            IObservable<global::DralaVan.Shared.Models.TimeCard.PunchInformation> global::DralaVan.Shared.Services.IScheduleService.GetMobilePunchInformationObservable(string employeeId)
            {
                var arguments = new object[] { employeeId };
                return (IObservable<global::DralaVan.Shared.Models.TimeCard.PunchInformation>)requestBuilder.BuildRestResultFuncForMethod("GetMobilePunchInformationObservable", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>> global::DralaVan.Shared.Services.IScheduleService.GetUserCalendarEventsObservable(int clientId, long employeeId)
            {
                var arguments = new object[] { clientId, employeeId };
                return (Task<List<global::DralaVan.Shared.Models.TimeOff.UserCalendarEventModel>>)requestBuilder.BuildRestResultFuncForMethod("GetUserCalendarEventsObservable", new Type[] { typeof(int), typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetMonthSchedule(string startAt)
            {
                var arguments = new object[] { startAt };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetMonthSchedule", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetTeamMonthSchedule(string currentDate, bool excludeOpenShifts)
            {
                var arguments = new object[] { currentDate, excludeOpenShifts };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetTeamMonthSchedule", new Type[] { typeof(string), typeof(bool) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<global::DralaVan.Shared.Models.Schedule.RequestsReceivedResponseModel> global::DralaVan.Shared.Services.IScheduleService.GetReceivedRequests(string startAt, string endAt, int page, int pageSize, string sort, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hidePendingRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests, Guid? selectedEmployeeId)
            {
                var arguments = new object[] { startAt, endAt, page, pageSize, sort, hideTradeRequests, hideCoverRequests, hideDropRequests, hideOpenRequests, hidePendingRequests, hideApprovedRequests, hideRejectedRequests, hideCanceledRequests, selectedEmployeeId };
                // Same fourteen-entry key and typed result as the public GetReceivedRequests.
                return (Task<global::DralaVan.Shared.Models.Schedule.RequestsReceivedResponseModel>)requestBuilder.BuildRestResultFuncForMethod("GetReceivedRequests", new Type[] { typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(Guid?) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<T> global::DralaVan.Shared.Services.IScheduleService.GetPickupVerifiedOpenShifts<T>(string startAt, string endAt)
            {
                var arguments = new object[] { startAt, endAt };
                // Generic array carries T here as in the public method.
                return (Task<T>)requestBuilder.BuildRestResultFuncForMethod("GetPickupVerifiedOpenShifts", new Type[] { typeof(string), typeof(string) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetExpandedScheduleFilters(string employeeId, string locationId, string positionId, string departmentId, string activityTypeId, string currentDate)
            {
                var arguments = new object[] { employeeId, locationId, positionId, departmentId, activityTypeId, currentDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetExpandedScheduleFilters", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetEmployeeAccessibleDropdownsOptions(Guid employeeId, Guid? locationId)
            {
                var arguments = new object[] { employeeId, locationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeeAccessibleDropdownsOptions", new Type[] { typeof(Guid), typeof(Guid?) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetSentRequests(string startAt, string endAt, int page, int pageSize, string sort, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hidePendingRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests, Guid? selectedEmployeeId)
            {
                var arguments = new object[] { startAt, endAt, page, pageSize, sort, hideTradeRequests, hideCoverRequests, hideDropRequests, hideOpenRequests, hidePendingRequests, hideApprovedRequests, hideRejectedRequests, hideCanceledRequests, selectedEmployeeId };
                // Same key as the public GetSentRequests.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetSentRequests", new Type[] { typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(Guid?) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.PickUpCoverRequest(long id)
            {
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PickUpCoverRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.CancelOpenShiftRequest(long id)
            {
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CancelOpenShiftRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.PickUpTradeRequest(long id)
            {
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PickUpTradeRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.SendRequestForOpenShift(global::DralaVan.Shared.Models.Schedule.ShiftOpenSendRequestModel request)
            {
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("SendRequestForOpenShift", new Type[] { typeof(global::DralaVan.Shared.Models.Schedule.ShiftOpenSendRequestModel) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetWeeklyScheduleByEmployeeModel(DateTime currentDate, string employeeId, string locationId, string positionId, string departmentId, string workSiteId, string activityTypeId, bool showOnlyDirectReports, bool showTimeOffs, string workLocationId)
            {
                var arguments = new object[] { currentDate, employeeId, locationId, positionId, departmentId, workSiteId, activityTypeId, showOnlyDirectReports, showTimeOffs, workLocationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetWeeklyScheduleByEmployeeModel", new Type[] { typeof(DateTime), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), typeof(bool), typeof(bool), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetMonthScheduleInfo(DateTime currentDate)
            {
                var arguments = new object[] { currentDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetMonthScheduleInfo", new Type[] { typeof(DateTime) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetOpenShiftsMonthScheduleInfo(DateTime currentDate)
            {
                var arguments = new object[] { currentDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetOpenShiftsMonthScheduleInfo", new Type[] { typeof(DateTime) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetAllRequestsBySupervisor(string startAt, string endAt, int page, int pageSize, string sort, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests)
            {
                var arguments = new object[] { startAt, endAt, page, pageSize, sort, hideTradeRequests, hideCoverRequests, hideDropRequests, hideOpenRequests, hideApprovedRequests, hideRejectedRequests, hideCanceledRequests };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAllRequestsBySupervisor", new Type[] { typeof(string), typeof(string), typeof(int), typeof(int), typeof(string), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetAllRequestsMonthlyInfo(string currentDate, bool? hideTradeRequests, bool? hideCoverRequests, bool? hideDropRequests, bool? hideOpenRequests, bool? hideApprovedRequests, bool? hideRejectedRequests, bool? hideCanceledRequests)
            {
                var arguments = new object[] { currentDate, hideTradeRequests, hideCoverRequests, hideDropRequests, hideOpenRequests, hideApprovedRequests, hideRejectedRequests, hideCanceledRequests };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAllRequestsMonthlyInfo", new Type[] { typeof(string), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?), typeof(bool?) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.ApproveRequest(long id, string path, string force)
            {
                var arguments = new object[] { id, path, force };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("ApproveRequest", new Type[] { typeof(long), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.RejectRequest<T>(long id, T rejectRequestModel)
            {
                var arguments = new object[] { id, rejectRequestModel };
                // typeof(T) in both arrays, as in the public form.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("RejectRequest", new Type[] { typeof(long), typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.CancelDropRequest(long id)
            {
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CancelDropRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.CancelCoverRequest(long id)
            {
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CancelCoverRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.CancelTradeRequest(long id)
            {
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CancelTradeRequest", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetEmployeesForRequestsFilter()
            {
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeesForRequestsFilter", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.PublishSchedule<T>(T scheduleModel)
            {
                var arguments = new object[] { scheduleModel };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PublishSchedule", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetActivityTypes(DateTime shiftDate, Guid locationId)
            {
                var arguments = new object[] { shiftDate, locationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetActivityTypes", new Type[] { typeof(DateTime), typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetWorkBreaks()
            {
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetWorkBreaks", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetEmployeesByEmployment(string filter)
            {
                var arguments = new object[] { filter };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeesByEmployment", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetDefaultLaborCostingByEmployee(Guid employeeId)
            {
                var arguments = new object[] { employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetDefaultLaborCostingByEmployee", new Type[] { typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetEmploymentsInfoForEmployee(Guid employeeId, Guid locationId)
            {
                var arguments = new object[] { employeeId, locationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmploymentsInfoForEmployee", new Type[] { typeof(Guid), typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetEmploymentsInfo(Guid locationId)
            {
                var arguments = new object[] { locationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmploymentsInfo", new Type[] { typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetLocationDropdownOptions()
            {
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetLocationDropdownOptions", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetLocationDropdownOptionsForEmployee(Guid employeeId)
            {
                var arguments = new object[] { employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetLocationDropdownOptionsForEmployee", new Type[] { typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.DeleteRepeatedShift(Guid repeatedShiftIdGuid, object request)
            {
                var arguments = new object[] { repeatedShiftIdGuid, request };
                // typeof(object) key again; the runtime type of request does not affect the
                // lookup.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("DeleteRepeatedShift", new Type[] { typeof(Guid), typeof(object) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.DeleteShift(Guid shiftId, object request)
            {
                var arguments = new object[] { shiftId, request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("DeleteShift", new Type[] { typeof(Guid), typeof(object) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<T> global::DralaVan.Shared.Services.IScheduleService.GetWorksites<T>()
            {
                var arguments = new object[] {};
                // Empty parameter types with T in the generic array.
                return (Task<T>)requestBuilder.BuildRestResultFuncForMethod("GetWorksites", new Type[] {  }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetRepeatedShiftData(long repeatedShiftId)
            {
                var arguments = new object[] { repeatedShiftId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetRepeatedShiftData", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.CreateShift<T>(T model)
            {
                var arguments = new object[] { model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CreateShift", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.UpdateShift<T>(T model, Guid id)
            {
                var arguments = new object[] { model, id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateShift", new Type[] { typeof(T), typeof(Guid) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.UpdateOneRepeatedShift<T>(T model)
            {
                var arguments = new object[] { model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateOneRepeatedShift", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.UpdateRepeatedShifts<T>(T model, long repeatedShiftId, bool isAssignedChangedToOpen, bool isSplitFollowingShifts)
            {
                var arguments = new object[] { model, repeatedShiftId, isAssignedChangedToOpen, isSplitFollowingShifts };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateRepeatedShifts", new Type[] { typeof(T), typeof(long), typeof(bool), typeof(bool) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.ShiftAcknowledgementConfirm<T>(T shiftIds)
            {
                var arguments = new object[] { shiftIds };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("ShiftAcknowledgementConfirm", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.ShiftAcknowledgementReject<T>(T shiftIds)
            {
                var arguments = new object[] { shiftIds };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("ShiftAcknowledgementReject", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.PostDropRequest<T>(T request)
            {
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostDropRequest", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.PostCoverRequest<T>(T request)
            {
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostCoverRequest", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetCoverEmployees(Guid ShiftId, long? RepeatedShiftId, DateTime? RepeatedShiftDate)
            {
                var arguments = new object[] { ShiftId, RepeatedShiftId, RepeatedShiftDate };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCoverEmployees", new Type[] { typeof(Guid), typeof(long?), typeof(DateTime?) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<List<T>> global::DralaVan.Shared.Services.IScheduleService.GetTradeShifts<T>(string StartAt, string EndAt, Guid? SelectedPositionId, Guid ShiftId, Guid? EmployeeIdForTrade)
            {
                var arguments = new object[] { StartAt, EndAt, SelectedPositionId, ShiftId, EmployeeIdForTrade };
                // List<T> result; T alone goes in the generic array.
                return (Task<List<T>>)requestBuilder.BuildRestResultFuncForMethod("GetTradeShifts", new Type[] { typeof(string), typeof(string), typeof(Guid?), typeof(Guid), typeof(Guid?) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetStates(string countryCode)
            {
                var arguments = new object[] { countryCode };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetStates", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetCountries()
            {
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCountries", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.PostTradeRequest<T>(T request)
            {
                var arguments = new object[] { request };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("PostTradeRequest", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<T> global::DralaVan.Shared.Services.IScheduleService.GetAllowShiftTradeEmpNotSamePosition<T>()
            {
                var arguments = new object[] {};
                return (Task<T>)requestBuilder.BuildRestResultFuncForMethod("GetAllowShiftTradeEmpNotSamePosition", new Type[] {  }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<List<T>> global::DralaVan.Shared.Services.IScheduleService.GetShiftTradeJobs<T>()
            {
                var arguments = new object[] {};
                return (Task<List<T>>)requestBuilder.BuildRestResultFuncForMethod("GetShiftTradeJobs", new Type[] {  }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<List<T>> global::DralaVan.Shared.Services.IScheduleService.GetShiftTradeEmployees<T>(Guid SelectedPositionId, Guid TradeShiftPositionId, Guid departmentId, Guid locationId)
            {
                var arguments = new object[] { SelectedPositionId, TradeShiftPositionId, departmentId, locationId };
                // Four Guids in the interface order.
                return (Task<List<T>>)requestBuilder.BuildRestResultFuncForMethod("GetShiftTradeEmployees", new Type[] { typeof(Guid), typeof(Guid), typeof(Guid), typeof(Guid) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetAvailabilities(string startAt, string endAt)
            {
                var arguments = new object[] { startAt, endAt };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAvailabilities", new Type[] { typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetCustomAvailabilities(string empoyeeId, string startAt, string endAt)
            {
                var arguments = new object[] { empoyeeId, startAt, endAt };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetCustomAvailabilities", new Type[] { typeof(string), typeof(string), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetRepeatedAvailabilities(string empoyeeId)
            {
                var arguments = new object[] { empoyeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetRepeatedAvailabilities", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetAvailabilityById(long id)
            {
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetAvailabilityById", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.CreateAvailability<T>(T model)
            {
                var arguments = new object[] { model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("CreateAvailability", new Type[] { typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.UpdateRepeatedAvailability<T>(long id, T model)
            {
                var arguments = new object[] { id, model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateRepeatedAvailability", new Type[] { typeof(long), typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.UpdateCustomAvailability<T>(long id, T model)
            {
                var arguments = new object[] { id, model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("UpdateCustomAvailability", new Type[] { typeof(long), typeof(T) }, new[]{typeof(T)})(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.DeleteAvailability(long id)
            {
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("DeleteAvailability", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.DeleteRepeatedAvailability(long id)
            {
                var arguments = new object[] { id };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("DeleteRepeatedAvailability", new Type[] { typeof(long) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetRequestsForShift(Guid ShiftId)
            {
                var arguments = new object[] { ShiftId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetRequestsForShift", new Type[] { typeof(Guid) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetReceivedRequestsForShift(Guid ShiftId, string StartAt)
            {
                var arguments = new object[] { ShiftId, StartAt };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetReceivedRequestsForShift", new Type[] { typeof(Guid), typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetWorkLocations()
            {
                var arguments = new object[] {};
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetWorkLocations", new Type[] {  })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.IScheduleService.GetEmployeesWithDefaultWorkLocations()
            {
                var arguments = new object[] {};
                // Last explicit copy; same parameterless key as the public method.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetEmployeesWithDefaultWorkLocations", new Type[] {  })(Client, arguments);
            }
        }

        /// <inheritdoc />
        [global::DralaVan.SharedRefitInternalGenerated.Preserve]
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::System.Reflection.Obfuscation(Exclude=true, ApplyToMembers=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        class DralaVanSharedServicesISSOByPartner : global::DralaVan.Shared.Services.ISSOByPartner
        {

            /// <inheritdoc />
            public HttpClient Client { get; }
            /// <summary>
            /// Shared by both forms of GetSSOByPartner.
            /// </summary>
            readonly IRequestBuilder requestBuilder;

            /// <inheritdoc />
            public DralaVanSharedServicesISSOByPartner(HttpClient client, IRequestBuilder requestBuilder)
            {
                // The client's base address decides where the partner lookup is sent.
                Client = client;
                this.requestBuilder = requestBuilder;
            }


            /// <inheritdoc />
            public Task<HttpResponseMessage> GetSSOByPartner(string partner)
            {
                // partner passed as given; no check for null or empty.
                var arguments = new object[] { partner };
                // Raw response; the caller reads whatever the server returns for this partner.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetSSOByPartner", new Type[] { typeof(string) })(Client, arguments);
            }

            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Shared.Services.ISSOByPartner.GetSSOByPartner(string partner)
            {
                // Explicit copy with the same single string argument.
                var arguments = new object[] { partner };
                // Same key as the public method, so both forms send the same request.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod("GetSSOByPartner", new Type[] { typeof(string) })(Client, arguments);
            }
        }
    }
}
#pragma warning restore
#nullable restore
