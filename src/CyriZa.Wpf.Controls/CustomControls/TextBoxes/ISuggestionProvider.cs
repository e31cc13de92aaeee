/*
 * Contract for anything that returns suggestion items for a filter string as a non-generic
 * IEnumerable.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CyriZa.Wpf.Controls.CustomControls.TextBoxes
{
    public interface ISuggestionProvider
    {
        IEnumerable GetSuggestions(string filter);
    }
}
