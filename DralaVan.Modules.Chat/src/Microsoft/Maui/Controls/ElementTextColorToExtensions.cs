namespace Microsoft.Maui.Controls;
