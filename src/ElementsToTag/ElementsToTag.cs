/*
 * Mutable holder that groups a Revit view, a list of element entries and a tagging configuration,
 * with no logic of its own.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using CyriZa.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using CyriZa.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

internal class ElementsToTag
{
    public View View { get; set; }
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig {  get; set; }
}
