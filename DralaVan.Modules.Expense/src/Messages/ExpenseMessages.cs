using CommunityToolkit.Mvvm.Messaging.Messages;

namespace DralaVan.Modules.Expense.Messages;

// Expense messages sent through WeakReferenceMessenger (formerly MessagingCenter channels of the same names).
/// <summary>"Invoke Loader": a report detail asks the report list to show its loader.</summary>
public class InvokeLoaderMessage(string value) : ValueChangedMessage<string>(value);
/// <summary>"Submitted Report": the id of the report just submitted (0: none).</summary>
public class SubmittedReportMessage(int value) : ValueChangedMessage<int>(value);
/// <summary>"Withdraw Report": the id of the report just withdrawn (0: none).</summary>
public class WithdrawReportMessage(int value) : ValueChangedMessage<int>(value);
/// <summary>"Added Receipt": the id of the receipt just saved (0: none).</summary>
public class AddedReceiptMessage(int value) : ValueChangedMessage<int>(value);
