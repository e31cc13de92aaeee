/*
 * Renames a Revit view to a prefix plus a name, optionally trying numbered variants when the
 * requested name is not accepted. A failed rename is logged as an error against the view unless
 * logging is turned off.
 */
using CyriZa.ElementUtils;
using CyriZa.Revit.FramingExtensions4D.Resources.ML;
using CyriZa.WorkshopDrawings.Assembly.Log;
using Autodesk.Revit.DB;

namespace CyriZa.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// Класс настроек вида
    /// </summary>
    public class ViewConfigItem
    {
        #region Методы

        #region Утилиты вида

        /// <summary>
        /// Задать имя вида
        /// </summary>
        /// <param name="view">Вид</param>
        /// <param name="name">Имя (без префикса спецификации)</param>
        /// <param name="viewNamePrefix">Префикс спецификации вида</param>
        /// <param name="tryToSetOtherNameIfFailedToSetPassedOne">Попытаться присвоить другое имя, если переданное не получилось</param>
        /// <param name="addErrorsToLog">Добавить ошибки в журнал</param>
        /// <returns>Вид успешно переименован</returns>
        public bool SetViewName(View? view, string name, string viewNamePrefix = "",
            bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                // A null view or a blank combined name skips all renaming, and the method then
                // returns true.
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        var newName = name;
                        // Trailing digits are stripped to make the base for numbered retries,
                        // keeping at least one character: "Section 12" becomes "Section ", and
                        // "123" becomes "1".
                        var newNamePrefix = newName;
                        while (newNamePrefix.Length > 1 && char.IsDigit(newNamePrefix[newNamePrefix.Length-1]))
                            newNamePrefix = newNamePrefix.Substring(0, newNamePrefix.Length - 1);
                        // There are at most 50 attempts. For "Section 12" they run "Section 12",
                        // "Section 1", "Section 2" and so on.
                        for (var i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + newName);
                                // Success is judged by reading the name back from the view, not by
                                // the call returning.
                                if (view.GetViewName() == viewNamePrefix + newName)
                                    break;
                                // A space is inserted before the counter, so "Plan" continues as
                                // "Plan 1".
                                if (newNamePrefix[newNamePrefix.Length-1] != ' ')
                                    newNamePrefix += " ";
                                newName = newNamePrefix + i.ToString();
                            }
                            catch { newName = name + i.ToString(); }
                        }
                    }
                    else
                    {
                        // An exception here is ignored because the name read back below decides
                        // the outcome.
                        try { view.SetViewName(viewNamePrefix + name); }
                        catch { }
                    }

                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                            AssemblyErrorLoger.Log(ReportItemType.Error, view,
                                string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));
                        return false;
                    }
                }
            }
            catch { return false; }
            // Any exception caught above returns false.
            return true;
        }

        #endregion

        #endregion
    }
}
