/*
 * Code-behind for a XAML view; its constructor only loads the markup.
 */
using DralaVan.Modules.OneOnOnes.Helpers;

namespace DralaVan.Modules.OneOnOnes.Views;

public partial class OneOnOnesInfoBlock
{
    public OneOnOnesInfoBlock()
    {
	    InitializeComponent();
    }
}
