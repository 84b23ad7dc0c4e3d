using System.Windows.Input;

namespace DralaVan.Modules.OneOnOnes.Views;

/// <summary>
/// The title and description of one agenda topic in the agenda editor, with its move up, move
/// down and remove actions; each takes the topic as its parameter.
/// </summary>
public partial class EditAgendaTitleAndDescription : ContentView
{
    public static readonly BindableProperty RemoveCommandProperty = BindableProperty.Create(nameof(RemoveCommand), typeof(ICommand), typeof(EditAgendaTitleAndDescription));
    public static readonly BindableProperty MoveUpCommandProperty = BindableProperty.Create(nameof(MoveUpCommand), typeof(ICommand), typeof(EditAgendaTitleAndDescription));
    public static readonly BindableProperty MoveDownCommandProperty = BindableProperty.Create(nameof(MoveDownCommand), typeof(ICommand), typeof(EditAgendaTitleAndDescription));
    public static readonly BindableProperty DataChangedCommandProperty = BindableProperty.Create(nameof(DataChangedCommand), typeof(ICommand), typeof(EditAgendaTitleAndDescription));

    public ICommand RemoveCommand { get => (ICommand)GetValue(RemoveCommandProperty); set => SetValue(RemoveCommandProperty, value); }
    public ICommand MoveUpCommand { get => (ICommand)GetValue(MoveUpCommandProperty); set => SetValue(MoveUpCommandProperty, value); }
    public ICommand MoveDownCommand { get => (ICommand)GetValue(MoveDownCommandProperty); set => SetValue(MoveDownCommandProperty, value); }
    public ICommand DataChangedCommand { get => (ICommand)GetValue(DataChangedCommandProperty); set => SetValue(DataChangedCommandProperty, value); }

    public EditAgendaTitleAndDescription()
    {
        InitializeComponent();
    }
}
