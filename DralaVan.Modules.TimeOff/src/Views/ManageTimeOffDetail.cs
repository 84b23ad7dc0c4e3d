/*
 * Gives the detail page static, null-tolerant helpers that read and write values on a
 * ManageTimeOffDetailViewModel, either directly or one step deeper through its
 * ManageTimeOffRequestDetails object. Each getter returns a pair: the value, and a flag that is
 * true only when every object on the path was non-null, so a real false or null can be told apart
 * from a path that could not be walked. Each setter writes only when the view model is non-null
 * and otherwise returns quietly. The Source helpers return the view model itself, and the Details
 * helpers return the nested details object whose property the matching getter reads.
 */
namespace DralaVan.Modules.TimeOff.Views {
    using System;
    
    
    /// <summary>
    /// ManageTimeOffDetail
    /// </summary>
    public partial class ManageTimeOffDetail : global::Microsoft.Maui.Controls.ContentPage {
        
        /// <summary>
        /// Reads HasAccruals. A view model whose HasAccruals is false gives (false, true), while a
        /// null view model gives the default pair (false, false), so callers must check the second
        /// item before trusting the first.
        /// </summary>
        private static global::System.ValueTuple<bool, bool> GetHasAccruals(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            var objNotNullDefault = obj;
            if (obj != null) {
                return new System.ValueTuple<bool, bool>(objNotNullDefault.HasAccruals, true);
            }
            // The default of ValueTuple<bool, bool> is (false, false), so the flag reports that
            // nothing was read.
            return default;
        }
        
        /// <summary>
        /// Writes HasAccruals only for a non-null view model. A null argument is ignored without an
        /// exception, so the caller cannot tell that nothing was written.
        /// </summary>
        private static void SetHasAccruals(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj, global::System.Boolean value) {
            var objNotNullVoid = obj;
            if (obj != null) {
                objNotNullVoid.HasAccruals = value;
                return ;
            }
        }
        
        /// <summary>
        /// Returns the view model unchanged; HasAccruals hangs directly off this object, so it is
        /// the one that holds the property the getter reads.
        /// </summary>
        private static object GetHasAccrualsSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Walks two steps, from the view model to ManageTimeOffRequestDetails and then to
        /// AvailableBalanceFormatted. The flag is true only if both objects exist. With a non-null
        /// view model but null details the result is (null, false), and a null
        /// AvailableBalanceFormatted on existing details gives (null, true).
        /// </summary>
        private static global::System.ValueTuple<string, bool> GetAvailableBalanceFormatted(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            object objBindingContext = obj;
            if (obj != null) {
                // objBindingContext is typed object so that one variable can hold each step of the
                // path in turn; each step is cast back to its concrete type before a property is
                // read.
                objBindingContext = ((global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel)(objBindingContext)).ManageTimeOffRequestDetails;
                // The second null check stops the walk at a missing details object, so no
                // NullReferenceException reaches the caller.
                if (objBindingContext != null) {
                    return new System.ValueTuple<string, bool>(((global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails)(objBindingContext)).AvailableBalanceFormatted, true);
                }
            }
            // Both null cases end here, and the pair is (null, false).
            return default;
        }
        
        /// <summary>
        /// Returns the view model, the first object on the path to AvailableBalanceFormatted.
        /// </summary>
        private static object GetAvailableBalanceFormattedSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Returns the details object, the second object on the path and the one that holds
        /// AvailableBalanceFormatted. There is no null check here, so the argument must be
        /// non-null, but the result may be null.
        /// </summary>
        private static object GetAvailableBalanceFormattedDetails(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj.ManageTimeOffRequestDetails;
        }
        
        /// <summary>
        /// Reads the Comments collection, giving (collection, true) for a non-null view model even
        /// when Comments itself is null, and (null, false) only when the view model is null.
        /// </summary>
        private static global::System.ValueTuple<global::System.Collections.ObjectModel.ObservableCollection<global::DralaVan.Modules.TimeOff.Models.TimeOffComment>, bool> GetComments(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            var objNotNullDefault = obj;
            if (obj != null) {
                return new System.ValueTuple<global::System.Collections.ObjectModel.ObservableCollection<DralaVan.Modules.TimeOff.Models.TimeOffComment>, bool>(objNotNullDefault.Comments, true);
            }
            return default;
        }
        
        /// <summary>
        /// Replaces the whole Comments collection reference on a non-null view model. Changes to
        /// items inside an existing collection do not pass through here.
        /// </summary>
        private static void SetComments(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj, global::System.Collections.ObjectModel.ObservableCollection<global::DralaVan.Modules.TimeOff.Models.TimeOffComment> value) {
            var objNotNullVoid = obj;
            if (obj != null) {
                objNotNullVoid.Comments = value;
                return ;
            }
        }
        
        /// <summary>
        /// Returns the view model that owns Comments.
        /// </summary>
        private static object GetCommentsSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Reads IsStatusPendingOrApproved through the details object, with the same two-step null
        /// handling as the balance getter. The flag separates "details say false" (false, true)
        /// from "details missing" (false, false).
        /// </summary>
        private static global::System.ValueTuple<bool, bool> GetIsStatusPendingOrApproved(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            object objBindingContext = obj;
            if (obj != null) {
                objBindingContext = ((global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel)(objBindingContext)).ManageTimeOffRequestDetails;
                if (objBindingContext != null) {
                    return new System.ValueTuple<bool, bool>(((global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails)(objBindingContext)).IsStatusPendingOrApproved, true);
                }
            }
            return default;
        }
        
        /// <summary>
        /// Returns the view model, the start of the path to IsStatusPendingOrApproved.
        /// </summary>
        private static object GetIsStatusPendingOrApprovedSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Returns the details object that holds IsStatusPendingOrApproved; the argument must be
        /// non-null.
        /// </summary>
        private static object GetIsStatusPendingOrApprovedDetails(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj.ManageTimeOffRequestDetails;
        }
        
        /// <summary>
        /// Reads IsStatusApproved through the details object, returning (false, false) when either
        /// the view model or its details is null.
        /// </summary>
        private static global::System.ValueTuple<bool, bool> GetIsStatusApproved(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            object objBindingContext = obj;
            if (obj != null) {
                objBindingContext = ((global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel)(objBindingContext)).ManageTimeOffRequestDetails;
                if (objBindingContext != null) {
                    return new System.ValueTuple<bool, bool>(((global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails)(objBindingContext)).IsStatusApproved, true);
                }
            }
            return default;
        }
        
        private static object GetIsStatusApprovedSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Returns the details object for the IsStatusApproved path; obj must not be null, because
        /// it is dereferenced directly.
        /// </summary>
        private static object GetIsStatusApprovedDetails(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj.ManageTimeOffRequestDetails;
        }
        
        /// <summary>
        /// Reads the same IsStatusPendingOrApproved path in the same way as
        /// GetIsStatusPendingOrApproved, so both return the same pair for the same view model.
        /// </summary>
        private static global::System.ValueTuple<bool, bool> GetIsStatusPendingOrApproved2(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            object objBindingContext = obj;
            if (obj != null) {
                objBindingContext = ((global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel)(objBindingContext)).ManageTimeOffRequestDetails;
                if (objBindingContext != null) {
                    return new System.ValueTuple<bool, bool>(((global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails)(objBindingContext)).IsStatusPendingOrApproved, true);
                }
            }
            return default;
        }
        
        private static object GetIsStatusPendingOrApprovedSource2(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        private static object GetIsStatusPendingOrApprovedDetails2(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj.ManageTimeOffRequestDetails;
        }
        
        /// <summary>
        /// Same path and null handling as GetIsStatusPendingOrApproved; any change to how that
        /// status is read has to be made in each numbered copy to keep them in step.
        /// </summary>
        private static global::System.ValueTuple<bool, bool> GetIsStatusPendingOrApproved3(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            object objBindingContext = obj;
            if (obj != null) {
                objBindingContext = ((global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel)(objBindingContext)).ManageTimeOffRequestDetails;
                if (objBindingContext != null) {
                    return new System.ValueTuple<bool, bool>(((global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails)(objBindingContext)).IsStatusPendingOrApproved, true);
                }
            }
            return default;
        }
        
        private static object GetIsStatusPendingOrApprovedSource3(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        private static object GetIsStatusPendingOrApprovedDetails3(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj.ManageTimeOffRequestDetails;
        }
        
        /// <summary>
        /// Reads Placeholder. Only a null view model gives a false flag; a null Placeholder string
        /// still comes back with true.
        /// </summary>
        private static global::System.ValueTuple<string, bool> GetPlaceholder(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            var objNotNullDefault = obj;
            if (obj != null) {
                return new System.ValueTuple<string, bool>(objNotNullDefault.Placeholder, true);
            }
            return default;
        }
        
        /// <summary>
        /// Writes Placeholder when the view model exists, and ignores the call otherwise.
        /// </summary>
        private static void SetPlaceholder(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj, global::System.String value) {
            var objNotNullVoid = obj;
            if (obj != null) {
                objNotNullVoid.Placeholder = value;
                return ;
            }
        }
        
        private static object GetPlaceholderSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Reads Note, giving (Note, true) for any non-null view model, including when Note is null
        /// or empty.
        /// </summary>
        private static global::System.ValueTuple<string, bool> GetNote(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            var objNotNullDefault = obj;
            if (obj != null) {
                return new System.ValueTuple<string, bool>(objNotNullDefault.Note, true);
            }
            return default;
        }
        
        /// <summary>
        /// Stores the new Note text on a non-null view model, and does nothing for a null one.
        /// </summary>
        private static void SetNote(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj, global::System.String value) {
            var objNotNullVoid = obj;
            if (obj != null) {
                objNotNullVoid.Note = value;
                return ;
            }
        }
        
        private static object GetNoteSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Reads the Acknowledgement list. The list reference is returned as held by the view
        /// model, so changes made through it affect the view model's own list.
        /// </summary>
        private static global::System.ValueTuple<System.Collections.Generic.List<DralaVan.Modules.TimeOff.Models.TimeOffAcknowledgement>, bool> GetAcknowledgement(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            var objNotNullDefault = obj;
            if (obj != null) {
                return new System.ValueTuple<System.Collections.Generic.List<DralaVan.Modules.TimeOff.Models.TimeOffAcknowledgement>, bool>(objNotNullDefault.Acknowledgement, true);
            }
            return default;
        }
        
        /// <summary>
        /// Replaces the Acknowledgement list reference on a non-null view model.
        /// </summary>
        private static void SetAcknowledgement(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj, global::System.Collections.Generic.List<global::DralaVan.Modules.TimeOff.Models.TimeOffAcknowledgement> value) {
            var objNotNullVoid = obj;
            if (obj != null) {
                objNotNullVoid.Acknowledgement = value;
                return ;
            }
        }
        
        private static object GetAcknowledgementSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Reads IsAcknowledgeRequired, where (false, true) means the view model says no
        /// acknowledgement is needed and (false, false) means there was no view model.
        /// </summary>
        private static global::System.ValueTuple<bool, bool> GetIsAcknowledgeRequired(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            var objNotNullDefault = obj;
            if (obj != null) {
                return new System.ValueTuple<bool, bool>(objNotNullDefault.IsAcknowledgeRequired, true);
            }
            return default;
        }
        
        /// <summary>
        /// Sets IsAcknowledgeRequired when the view model exists.
        /// </summary>
        private static void SetIsAcknowledgeRequired(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj, global::System.Boolean value) {
            var objNotNullVoid = obj;
            if (obj != null) {
                objNotNullVoid.IsAcknowledgeRequired = value;
                return ;
            }
        }
        
        private static object GetIsAcknowledgeRequiredSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Returns the UpdateManageTimeOffRequestCommand, whose parameter is a string. Only a null
        /// view model makes the flag false.
        /// </summary>
        private static global::System.ValueTuple<global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<global::System.String>, bool> GetUpdateManageTimeOffRequestCommand(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            var objNotNullDefault = obj;
            if (obj != null) {
                return new System.ValueTuple<global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<string>, bool>(objNotNullDefault.UpdateManageTimeOffRequestCommand, true);
            }
            return default;
        }
        
        private static object GetUpdateManageTimeOffRequestCommandSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Reads IsApproveEnabled, with the same single-step null handling as the other direct
        /// getters.
        /// </summary>
        private static global::System.ValueTuple<bool, bool> GetIsApproveEnabled(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            var objNotNullDefault = obj;
            if (obj != null) {
                return new System.ValueTuple<bool, bool>(objNotNullDefault.IsApproveEnabled, true);
            }
            return default;
        }
        
        /// <summary>
        /// Sets IsApproveEnabled on a non-null view model and skips a null one.
        /// </summary>
        private static void SetIsApproveEnabled(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj, global::System.Boolean value) {
            var objNotNullVoid = obj;
            if (obj != null) {
                objNotNullVoid.IsApproveEnabled = value;
                return ;
            }
        }
        
        private static object GetIsApproveEnabledSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Returns the same UpdateManageTimeOffRequestCommand instance as
        /// GetUpdateManageTimeOffRequestCommand, with identical null handling.
        /// </summary>
        private static global::System.ValueTuple<global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<global::System.String>, bool> GetUpdateManageTimeOffRequestCommand2(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            var objNotNullDefault = obj;
            if (obj != null) {
                return new System.ValueTuple<global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<string>, bool>(objNotNullDefault.UpdateManageTimeOffRequestCommand, true);
            }
            return default;
        }
        
        private static object GetUpdateManageTimeOffRequestCommandSource2(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// A further accessor for UpdateManageTimeOffRequestCommand, behaving like the two before
        /// it.
        /// </summary>
        private static global::System.ValueTuple<global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<global::System.String>, bool> GetUpdateManageTimeOffRequestCommand3(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            var objNotNullDefault = obj;
            if (obj != null) {
                return new System.ValueTuple<global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<string>, bool>(objNotNullDefault.UpdateManageTimeOffRequestCommand, true);
            }
            return default;
        }
        
        private static object GetUpdateManageTimeOffRequestCommandSource3(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Another accessor for IsStatusPendingOrApproved through the details object, walked and
        /// null-checked the same way as the earlier copies.
        /// </summary>
        private static global::System.ValueTuple<bool, bool> GetIsStatusPendingOrApproved4(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            object objBindingContext = obj;
            if (obj != null) {
                objBindingContext = ((global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel)(objBindingContext)).ManageTimeOffRequestDetails;
                if (objBindingContext != null) {
                    return new System.ValueTuple<bool, bool>(((global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails)(objBindingContext)).IsStatusPendingOrApproved, true);
                }
            }
            return default;
        }
        
        private static object GetIsStatusPendingOrApprovedSource4(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Returns the details object for this copy of the status path; it needs a non-null view
        /// model.
        /// </summary>
        private static object GetIsStatusPendingOrApprovedDetails4(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj.ManageTimeOffRequestDetails;
        }
        
        /// <summary>
        /// Reads CannedResponse through the details object. A null view model or null details gives
        /// (null, false), while a null CannedResponse on existing details gives (null, true).
        /// </summary>
        private static global::System.ValueTuple<string, bool> GetCannedResponse(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            object objBindingContext = obj;
            if (obj != null) {
                objBindingContext = ((global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel)(objBindingContext)).ManageTimeOffRequestDetails;
                if (objBindingContext != null) {
                    return new System.ValueTuple<string, bool>(((global::DralaVan.Modules.TimeOff.Models.TimeOffRequestDetails)(objBindingContext)).CannedResponse, true);
                }
            }
            return default;
        }
        
        /// <summary>
        /// Returns the view model, where the path to CannedResponse starts.
        /// </summary>
        private static object GetCannedResponseSource(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj;
        }
        
        /// <summary>
        /// Returns the details object that holds CannedResponse, reading it from obj without a null
        /// check.
        /// </summary>
        private static object GetCannedResponseDetails(global::DralaVan.Modules.TimeOff.ViewModels.ManageTimeOffDetailViewModel obj) {
            return obj.ManageTimeOffRequestDetails;
        }
    }
}
