/*
 * Implements the IEmployeeProfile and IImmunization service interfaces as HTTP clients built on
 * the Refit library. Every method packs its parameters into an object array and asks the injected
 * IRequestBuilder for a delegate keyed by the interface method's name and parameter types. It then
 * invokes that delegate at once with the shared HttpClient and the arguments, and casts the object
 * result to the declared return type. The HTTP verb, route and body handling come from the Refit
 * attributes on the interface methods that the builder looks up, so this code decides only
 * argument order, types and the result cast. Neither client holds state beyond the client and
 * builder given at construction. Compiler warnings are silenced for the whole file here and
 * restored after the namespace.
 */
#pragma warning disable
namespace Refit.Implementation
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Net.Http;
    using global::System.Net.Http.Headers;
    using global::System.Reflection;
    using global::System.Runtime.Serialization;
    using global::System.Text;
    using global::System.Text.Json;
    using global::System.Text.RegularExpressions;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Xml.Linq;
    using global::Microsoft.Extensions.DependencyInjection;
    using global::Refit;

    /// <summary>
    /// The type Generated.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    [global::DralaVan.Modules.MyProfileRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]

    internal static class Generated
    {
        /// <summary>
        /// Client for IEmployeeProfile that sends every interface method through one HttpClient and
        /// one IRequestBuilder. Each operation is written twice: once as a public method and once
        /// as an explicit interface implementation. Callers holding the interface reach the
        /// explicit bodies, and callers holding the class reach the public ones. Both bodies make
        /// the identical builder call, so a change to one must be mirrored in the other or the two
        /// paths will send different requests. The attributes hide the type from editor completion,
        /// keep it out of coverage reports and let the debugger step over it.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::DralaVan.Modules.MyProfileRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]

        class DralaVanModulesMyProfileServicesIEmployeeProfile
        : global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile
        {
            /// <summary>
            /// Turns a method name plus parameter types into a callable that builds and sends the
            /// request; it is assigned once in the constructor and read by every method below.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// The HttpClient that carries every request. It is get-only, so one instance of this
            /// class always uses the same client, with whatever base address and handlers the
            /// caller configured.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Both arguments are stored as given with no checks, so a null builder only shows up
            /// as a NullReferenceException on the first method call rather than here.
            /// </summary>
            public DralaVanModulesMyProfileServicesIEmployeeProfile(HttpClient client, IRequestBuilder requestBuilder)
            {
                // Assigned to a get-only property, so the client cannot be swapped after
                // construction.
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetEmployeeProfile(String companyId,String clientId,String employeeUId)
            {
                // Arguments go into the array in declaration order, companyId, clientId,
                // employeeUId. They match the type array below position by position, and the
                // builder's delegate reads them by index, so reordering one array without the
                // other would pair values with the wrong parameters.
                var arguments = new object[] { companyId, clientId, employeeUId };
                // The delegate is built from the method name and three String types, then invoked
                // immediately with Client and the arguments. Its object result is cast to
                // Task<HttpResponseMessage>, a raw response that the caller owns and should
                // dispose. The trailing null means the method has no generic type arguments.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetEmployeeProfile",
                    new Type[] { typeof(String), typeof(String), typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateEmployeePersonalInfo(global::DralaVan.Modules.MyProfile.Models.EmployeePersonalModel employeePersonalModel)
            {
                // A single model parameter; whether it becomes the request body is decided by the
                // builder from the interface method's attributes.
                var arguments = new object[] { employeePersonalModel };
                // Returns the raw response rather than a deserialized model, so a failing status
                // code is left for the caller to check on the returned message.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateEmployeePersonalInfo",
                    new Type[] { typeof(global::DralaVan.Modules.MyProfile.Models.EmployeePersonalModel) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateEmployeeContactInfo(global::DralaVan.Modules.MyProfile.Models.EmployeeContactModel employeeContactModel)
            {
                // Same single-model shape as the personal-info update, with EmployeeContactModel
                // as the only argument.
                var arguments = new object[] { employeeContactModel };
                // The type array names the declared parameter type, not the runtime type of the
                // value, because the builder uses it with the name to find the interface method.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateEmployeeContactInfo",
                    new Type[] { typeof(global::DralaVan.Modules.MyProfile.Models.EmployeeContactModel) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public IObservable<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointState> GetPendingChanges(String clientId,String employeeUId,Guid checkpointInstanceUid)
            {
                // Mixes two strings with a Guid; the Guid is boxed into the object array, as is
                // every value-type argument in these methods.
                var arguments = new object[] { clientId, employeeUId, checkpointInstanceUid };
                // The only profile operation whose result is an IObservable of CheckpointState
                // rather than a Task, so the cast must name IObservable; casting this result to a
                // Task type would throw InvalidCastException.
                return (IObservable<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointState>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetPendingChanges",
                    new Type[] { typeof(String), typeof(String), typeof(Guid) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<global::DralaVan.Modules.MyProfile.Models.ConstantLookup> GetConstantValues(Int32 clientId,Int64 employeeUId)
            {
                // Example: clientId 12 and employeeUId 34 become the array { (int)12, (long)34 }.
                // The second entry stays Int64 in the type array even though 34 would fit an
                // Int32, because the array lists declared types, not value sizes.
                var arguments = new object[] { clientId, employeeUId };
                // Typed result: the builder's delegate deserializes the response body into a
                // ConstantLookup instead of handing back a raw message.
                return (Task<global::DralaVan.Modules.MyProfile.Models.ConstantLookup>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetConstantValues",
                    new Type[] { typeof(Int32), typeof(Int64) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> CheckZipCode(Int32 clientId,Int64 employeeUId,String zipCode)
            {
                // zipCode travels with the two numeric ids. As a String it may be null, and the
                // array stores a null as is; how a null is then sent is up to the builder.
                var arguments = new object[] { clientId, employeeUId, zipCode };
                // No typed result is declared, so the outcome of the zip-code check is read by the
                // caller from the raw response.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "CheckZipCode",
                    new Type[] { typeof(Int32), typeof(Int64), typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> DeletePhoto(Guid employeeGuid)
            {
                // employeeGuid is the only argument and is boxed as a Guid.
                var arguments = new object[] { employeeGuid };
                // A one-element type array of Guid selects the method together with its name; the
                // builder's lookup takes both even though only one member here is named
                // DeletePhoto.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeletePhoto",
                    new Type[] { typeof(Guid) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UploadPhoto(global::DralaVan.Modules.MyProfile.Models.UploadPhotoRequestModel uploadPhotoRequestModel)
            {
                // The upload model is the only argument; how it is encoded on the wire is decided
                // by the builder from the interface method's attributes.
                var arguments = new object[] { uploadPhotoRequestModel };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UploadPhoto",
                    new Type[] { typeof(global::DralaVan.Modules.MyProfile.Models.UploadPhotoRequestModel) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<global::DralaVan.Modules.MyProfile.Models.EmergencyContactDetailsModel> GetEmergencyContacts(String clientId,String employeeUId)
            {
                // Two string identifiers, in the order clientId then employeeUId.
                var arguments = new object[] { clientId, employeeUId };
                // Typed result: EmergencyContactDetailsModel is deserialized from the response
                // body by the builder's delegate.
                return (Task<global::DralaVan.Modules.MyProfile.Models.EmergencyContactDetailsModel>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetEmergencyContacts",
                    new Type[] { typeof(String), typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateEmergencyContacts(Int32 clientId,Int64 employeeId,Guid contactId,global::DralaVan.Modules.MyProfile.Models.EmergencyContactModel contact)
            {
                // Four arguments of four different types: Int32, Int64, Guid and the contact
                // model. The index of each value in this array must equal the index of its type in
                // the type array below.
                var arguments = new object[] { clientId, employeeId, contactId, contact };
                // Returns the raw response, so the caller sees the status of the update directly.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateEmergencyContacts",
                    new Type[] { typeof(Int32), typeof(Int64), typeof(Guid), typeof(global::DralaVan.Modules.MyProfile.Models.EmergencyContactModel) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> AddEmergencyContact(Int32 clientId,Int64 employeeId,global::DralaVan.Modules.MyProfile.Models.EmergencyContactModel contact)
            {
                // Like the update above but without a contactId, so the array has three slots and
                // the type array three entries.
                var arguments = new object[] { clientId, employeeId, contact };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "AddEmergencyContact",
                    new Type[] { typeof(Int32), typeof(Int64), typeof(global::DralaVan.Modules.MyProfile.Models.EmergencyContactModel) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> DeleteEmergencyContact(String tenantId,String personId,String contactId)
            {
                // All three identifiers are strings here, unlike the numeric and Guid ids taken by
                // the add and update contact methods, so callers pass them in text form.
                var arguments = new object[] { tenantId, personId, contactId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteEmergencyContact",
                    new Type[] { typeof(String), typeof(String), typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdatePersonInfo(Guid tenantid,Guid personid,global::DralaVan.Shared.Models.Person.PersonNameEdit model)
            {
                // tenantid and personid are Guids here, while UpdateContactInfo below takes them
                // as strings; the type array reflects that difference.
                var arguments = new object[] { tenantid, personid, model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdatePersonInfo",
                    new Type[] { typeof(Guid), typeof(Guid), typeof(global::DralaVan.Shared.Models.Person.PersonNameEdit) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateContactInfo(String tenantid,String personid,global::DralaVan.Shared.Models.Person.ContactInfoEdit model)
            {
                // Same argument shape as UpdatePersonInfo, but with String ids and a
                // ContactInfoEdit model.
                var arguments = new object[] { tenantid, personid, model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateContactInfo",
                    new Type[] { typeof(String), typeof(String), typeof(global::DralaVan.Shared.Models.Person.ContactInfoEdit) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetPendingPersonChanges(Guid checkpointInstanceUid)
            {
                // Unlike GetPendingChanges, this takes only the checkpoint Guid and returns a raw
                // response instead of an observable.
                var arguments = new object[] { checkpointInstanceUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetPendingPersonChanges",
                    new Type[] { typeof(Guid) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> CancelPendingChanges(Guid checkpointInstanceUid)
            {
                // A single Guid argument, sent through the same builder path as every other
                // method.
                var arguments = new object[] { checkpointInstanceUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "CancelPendingChanges",
                    new Type[] { typeof(Guid) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> CancelPendingProcessFlowChanges(String companyId,Guid checkpointInstanceUid,global::DralaVan.Modules.MyProfile.Models.CancelReason model)
            {
                // Packs companyId, the checkpoint Guid and a CancelReason model, in that order.
                var arguments = new object[] { companyId, checkpointInstanceUid, model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "CancelPendingProcessFlowChanges",
                    new Type[] { typeof(String), typeof(Guid), typeof(global::DralaVan.Modules.MyProfile.Models.CancelReason) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetPointsIncidents(Int32 clientId,Int64 employeeId)
            {
                // An Int32 client id and an Int64 employee id, boxed in that order.
                var arguments = new object[] { clientId, employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetPointsIncidents",
                    new Type[] { typeof(Int32), typeof(Int64) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetCurrentSkills(String companyId,String personId)
            {
                // Two string ids; the raw response is returned for the caller to read.
                var arguments = new object[] { companyId, personId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetCurrentSkills",
                    new Type[] { typeof(String), typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.GetEmployeeProfile(String companyId,String clientId,String employeeUId)
            {
                // Explicit interface implementation reached by any caller holding an
                // IEmployeeProfile; it builds the same arguments as the public GetEmployeeProfile.
                var arguments = new object[] { companyId, clientId, employeeUId };
                // Identical builder call to the public method, so both paths send the same
                // request.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetEmployeeProfile",
                    new Type[] { typeof(String), typeof(String), typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.UpdateEmployeePersonalInfo(global::DralaVan.Modules.MyProfile.Models.EmployeePersonalModel employeePersonalModel)
            {
                // Reached only through the interface; packs the personal model alone.
                var arguments = new object[] { employeePersonalModel };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateEmployeePersonalInfo",
                    new Type[] { typeof(global::DralaVan.Modules.MyProfile.Models.EmployeePersonalModel) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.UpdateEmployeeContactInfo(global::DralaVan.Modules.MyProfile.Models.EmployeeContactModel employeeContactModel)
            {
                // Interface path for the contact-info update, with the same one-slot array as the
                // public method.
                var arguments = new object[] { employeeContactModel };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateEmployeeContactInfo",
                    new Type[] { typeof(global::DralaVan.Modules.MyProfile.Models.EmployeeContactModel) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            IObservable<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointState> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.GetPendingChanges(String clientId,String employeeUId,Guid checkpointInstanceUid)
            {
                // Interface path for pending changes; the arguments keep the order clientId,
                // employeeUId, checkpointInstanceUid.
                var arguments = new object[] { clientId, employeeUId, checkpointInstanceUid };
                // Cast to IObservable to match the interface's declared return type.
                return (IObservable<global::DralaVan.Modules.TasksAndNotifications.Models.CheckpointState>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetPendingChanges",
                    new Type[] { typeof(String), typeof(String), typeof(Guid) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<global::DralaVan.Modules.MyProfile.Models.ConstantLookup> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.GetConstantValues(Int32 clientId,Int64 employeeUId)
            {
                // Interface path for the constant lookup; both ids are boxed at their declared
                // widths, Int32 and Int64.
                var arguments = new object[] { clientId, employeeUId };
                // The builder's delegate yields a Task of ConstantLookup, which this cast exposes
                // to callers of the interface.
                return (Task<global::DralaVan.Modules.MyProfile.Models.ConstantLookup>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetConstantValues",
                    new Type[] { typeof(Int32), typeof(Int64) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.CheckZipCode(Int32 clientId,Int64 employeeUId,String zipCode)
            {
                // Interface path for the zip-code check, with three values in declared order.
                var arguments = new object[] { clientId, employeeUId, zipCode };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "CheckZipCode",
                    new Type[] { typeof(Int32), typeof(Int64), typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.DeletePhoto(Guid employeeGuid)
            {
                // Interface path for photo deletion by employee Guid.
                var arguments = new object[] { employeeGuid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeletePhoto",
                    new Type[] { typeof(Guid) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.UploadPhoto(global::DralaVan.Modules.MyProfile.Models.UploadPhotoRequestModel uploadPhotoRequestModel)
            {
                // Interface path for the photo upload.
                var arguments = new object[] { uploadPhotoRequestModel };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UploadPhoto",
                    new Type[] { typeof(global::DralaVan.Modules.MyProfile.Models.UploadPhotoRequestModel) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<global::DralaVan.Modules.MyProfile.Models.EmergencyContactDetailsModel> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.GetEmergencyContacts(String clientId,String employeeUId)
            {
                // Interface path for reading emergency contacts.
                var arguments = new object[] { clientId, employeeUId };
                return (Task<global::DralaVan.Modules.MyProfile.Models.EmergencyContactDetailsModel>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetEmergencyContacts",
                    new Type[] { typeof(String), typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.UpdateEmergencyContacts(Int32 clientId,Int64 employeeId,Guid contactId,global::DralaVan.Modules.MyProfile.Models.EmergencyContactModel contact)
            {
                // Interface path for the contact update; four arguments, ordered as in the
                // signature.
                var arguments = new object[] { clientId, employeeId, contactId, contact };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateEmergencyContacts",
                    new Type[] { typeof(Int32), typeof(Int64), typeof(Guid), typeof(global::DralaVan.Modules.MyProfile.Models.EmergencyContactModel) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.AddEmergencyContact(Int32 clientId,Int64 employeeId,global::DralaVan.Modules.MyProfile.Models.EmergencyContactModel contact)
            {
                // Interface path for adding an emergency contact.
                var arguments = new object[] { clientId, employeeId, contact };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "AddEmergencyContact",
                    new Type[] { typeof(Int32), typeof(Int64), typeof(global::DralaVan.Modules.MyProfile.Models.EmergencyContactModel) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.DeleteEmergencyContact(String tenantId,String personId,String contactId)
            {
                // Interface path for deleting a contact, with string ids.
                var arguments = new object[] { tenantId, personId, contactId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteEmergencyContact",
                    new Type[] { typeof(String), typeof(String), typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.UpdatePersonInfo(Guid tenantid,Guid personid,global::DralaVan.Shared.Models.Person.PersonNameEdit model)
            {
                // Interface path for the person-name update, with Guid ids.
                var arguments = new object[] { tenantid, personid, model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdatePersonInfo",
                    new Type[] { typeof(Guid), typeof(Guid), typeof(global::DralaVan.Shared.Models.Person.PersonNameEdit) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.UpdateContactInfo(String tenantid,String personid,global::DralaVan.Shared.Models.Person.ContactInfoEdit model)
            {
                // Interface path for the contact-info edit, with string ids.
                var arguments = new object[] { tenantid, personid, model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateContactInfo",
                    new Type[] { typeof(String), typeof(String), typeof(global::DralaVan.Shared.Models.Person.ContactInfoEdit) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.GetPendingPersonChanges(Guid checkpointInstanceUid)
            {
                // Interface path for reading pending person changes by checkpoint.
                var arguments = new object[] { checkpointInstanceUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetPendingPersonChanges",
                    new Type[] { typeof(Guid) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.CancelPendingChanges(Guid checkpointInstanceUid)
            {
                // Interface path for cancelling pending changes by checkpoint.
                var arguments = new object[] { checkpointInstanceUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "CancelPendingChanges",
                    new Type[] { typeof(Guid) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.CancelPendingProcessFlowChanges(String companyId,Guid checkpointInstanceUid,global::DralaVan.Modules.MyProfile.Models.CancelReason model)
            {
                // Interface path for the process-flow cancel together with its reason model.
                var arguments = new object[] { companyId, checkpointInstanceUid, model };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "CancelPendingProcessFlowChanges",
                    new Type[] { typeof(String), typeof(Guid), typeof(global::DralaVan.Modules.MyProfile.Models.CancelReason) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.GetPointsIncidents(Int32 clientId,Int64 employeeId)
            {
                // Interface path for points incidents.
                var arguments = new object[] { clientId, employeeId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetPointsIncidents",
                    new Type[] { typeof(Int32), typeof(Int64) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IEmployeeProfile.GetCurrentSkills(String companyId,String personId)
            {
                // Interface path for current skills; this is the last member of the profile
                // client.
                var arguments = new object[] { companyId, personId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetCurrentSkills",
                    new Type[] { typeof(String), typeof(String) }, null )(Client, arguments);
            }
        }

        /// <summary>
        /// Client for IImmunization, built the same way as the profile client. It holds one
        /// HttpClient and one IRequestBuilder. Each operation is written both as a public method
        /// and as an explicit interface implementation, and the two make the same builder call.
        /// Record operations come in create, update and delete forms, for immunizations and for
        /// tests. A feature check returns a typed bool.
        /// </summary>
        [ExcludeFromCodeCoverage]
        [DebuggerNonUserCode]
        [global::DralaVan.Modules.MyProfileRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]

        class DralaVanModulesMyProfileServicesIImmunization
        : global::DralaVan.Modules.MyProfile.Services.IImmunization
        {
            /// <summary>
            /// Shared by all methods of this client and assigned once.
            /// </summary>
            readonly IRequestBuilder requestBuilder;
            /// <summary>
            /// Get-only, so every request from one instance uses the same HttpClient.
            /// </summary>
            public System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Stores both arguments without checks, as the profile client does.
            /// </summary>
            public DralaVanModulesMyProfileServicesIImmunization(HttpClient client, IRequestBuilder requestBuilder)
            {
                Client = client;
                this.requestBuilder = requestBuilder;
            }
            
            /// <inheritdoc />
            public Task<bool> ImmunizationFeatureCheck(Int32 companyId)
            {
                // companyId is the only argument, boxed as Int32.
                var arguments = new object[] { companyId };
                // Typed Task<bool>: the delegate turns the response body into a bool, so callers
                // get a flag instead of a message.
                return (Task<bool>)requestBuilder.BuildRestResultFuncForMethod(
                    "ImmunizationFeatureCheck",
                    new Type[] { typeof(Int32) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetImmunizationRecords(Int32 clientId,Int64 employeeUid)
            {
                // An Int32 client id and an Int64 employee uid, in that order.
                var arguments = new object[] { clientId, employeeUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetImmunizationRecords",
                    new Type[] { typeof(Int32), typeof(Int64) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> GetImmunizationTypesData()
            {
                // No parameters: both the argument array and the type array are empty, and the
                // empty type array is what selects the parameterless method.
                var arguments = new object[] {  };
                // Returns the raw response; the caller reads the types data from it.
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetImmunizationTypesData",
                    new Type[] {  }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateImmunizationRecord(Int32 clientId,Int64 employeeUid,global::DralaVan.Modules.MyProfile.Models.Immunization.PersonImmunizationRequest payload)
            {
                // Create takes the two ids plus the payload, whereas UpdateImmunizationRecord
                // takes only the payload, so the arrays have three slots here and one there.
                var arguments = new object[] { clientId, employeeUid, payload };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "CreateImmunizationRecord",
                    new Type[] { typeof(Int32), typeof(Int64), typeof(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonImmunizationRequest) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateImmunizationRecord(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonImmunizationRequest payload)
            {
                // Only the payload is passed; the type array holds just PersonImmunizationRequest.
                var arguments = new object[] { payload };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateImmunizationRecord",
                    new Type[] { typeof(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonImmunizationRequest) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> DeleteImmunizationRecord(String immunizationId)
            {
                // The immunization id is passed as a String, not as a Guid or a number.
                var arguments = new object[] { immunizationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteImmunizationRecord",
                    new Type[] { typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> CreateTestRecord(Int32 clientId,Int64 employeeUid,global::DralaVan.Modules.MyProfile.Models.Immunization.PersonAntigenTestRequest payload)
            {
                // Same three-slot shape as CreateImmunizationRecord, with a
                // PersonAntigenTestRequest payload.
                var arguments = new object[] { clientId, employeeUid, payload };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "CreateTestRecord",
                    new Type[] { typeof(Int32), typeof(Int64), typeof(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonAntigenTestRequest) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> UpdateTestRecord(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonAntigenTestRequest payload)
            {
                // A single test payload, mirroring UpdateImmunizationRecord.
                var arguments = new object[] { payload };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateTestRecord",
                    new Type[] { typeof(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonAntigenTestRequest) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            public Task<HttpResponseMessage> DeleteTestRecord(String testId)
            {
                // The test id is passed as a String, mirroring DeleteImmunizationRecord.
                var arguments = new object[] { testId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteTestRecord",
                    new Type[] { typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<bool> global::DralaVan.Modules.MyProfile.Services.IImmunization.ImmunizationFeatureCheck(Int32 companyId)
            {
                // Interface path for the feature check; it makes the same call as the public
                // method.
                var arguments = new object[] { companyId };
                // Cast to Task<bool> to match the interface.
                return (Task<bool>)requestBuilder.BuildRestResultFuncForMethod(
                    "ImmunizationFeatureCheck",
                    new Type[] { typeof(Int32) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IImmunization.GetImmunizationRecords(Int32 clientId,Int64 employeeUid)
            {
                // Interface path for reading immunization records.
                var arguments = new object[] { clientId, employeeUid };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetImmunizationRecords",
                    new Type[] { typeof(Int32), typeof(Int64) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IImmunization.GetImmunizationTypesData()
            {
                // Interface path for the parameterless types query; both arrays stay empty.
                var arguments = new object[] {  };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "GetImmunizationTypesData",
                    new Type[] {  }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IImmunization.CreateImmunizationRecord(Int32 clientId,Int64 employeeUid,global::DralaVan.Modules.MyProfile.Models.Immunization.PersonImmunizationRequest payload)
            {
                // Interface path for creating an immunization record.
                var arguments = new object[] { clientId, employeeUid, payload };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "CreateImmunizationRecord",
                    new Type[] { typeof(Int32), typeof(Int64), typeof(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonImmunizationRequest) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IImmunization.UpdateImmunizationRecord(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonImmunizationRequest payload)
            {
                // Interface path for updating an immunization record.
                var arguments = new object[] { payload };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateImmunizationRecord",
                    new Type[] { typeof(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonImmunizationRequest) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IImmunization.DeleteImmunizationRecord(String immunizationId)
            {
                // Interface path for deleting an immunization record.
                var arguments = new object[] { immunizationId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteImmunizationRecord",
                    new Type[] { typeof(String) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IImmunization.CreateTestRecord(Int32 clientId,Int64 employeeUid,global::DralaVan.Modules.MyProfile.Models.Immunization.PersonAntigenTestRequest payload)
            {
                // Interface path for creating a test record.
                var arguments = new object[] { clientId, employeeUid, payload };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "CreateTestRecord",
                    new Type[] { typeof(Int32), typeof(Int64), typeof(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonAntigenTestRequest) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IImmunization.UpdateTestRecord(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonAntigenTestRequest payload)
            {
                // Interface path for updating a test record.
                var arguments = new object[] { payload };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "UpdateTestRecord",
                    new Type[] { typeof(global::DralaVan.Modules.MyProfile.Models.Immunization.PersonAntigenTestRequest) }, null )(Client, arguments);
            }
            
            /// <inheritdoc />
            Task<HttpResponseMessage> global::DralaVan.Modules.MyProfile.Services.IImmunization.DeleteTestRecord(String testId)
            {
                // Interface path for deleting a test record; this is the last member of the
                // immunization client.
                var arguments = new object[] { testId };
                return (Task<HttpResponseMessage>)requestBuilder.BuildRestResultFuncForMethod(
                    "DeleteTestRecord",
                    new Type[] { typeof(String) }, null )(Client, arguments);
            }
        }
    }
}
#pragma warning restore
