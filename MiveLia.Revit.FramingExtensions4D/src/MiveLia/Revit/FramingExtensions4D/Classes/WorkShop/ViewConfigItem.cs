using MiveLia.ElementUtils;
using MiveLia.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using MiveLia.Revit.FramingExtensions4D.Resources.ML;
using MiveLia.WorkshopDrawings.Assembly.Log;

namespace MiveLia.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {

        public bool SetViewName(Autodesk.Revit.DB.View view, string name, string viewNamePrefix = "", bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        // Test to set the name, if succeed, continue, else try names iterration.
                        string viewName = name;
                        string vName = viewName;
                        // Strip trailing digits so retries replace an existing number instead of
                        // appending to it, e.g. "Section 12" becomes "Section ", then "Section 1",
                        // "Section 2".
                        while (vName.Length > 1 && char.IsDigit(vName[vName.Length - 1]))
                            vName = vName.Substring(0, vName.Length - 1);

                        // At most 50 attempts, numbered 1 to 50.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + viewName);         // set name

                                // The name is read back because a call that does not throw may
                                // still leave a different name.
                                if (view.GetViewName() == viewNamePrefix + viewName)    // if succeess, skip the loop.
                                    break;

                                // or retry once again with different name :
                                // add space postfix to the name if not exists
                                if (vName[vName.Length - 1] != ' ')
                                    vName += " ";
                                viewName = vName + i;     // retry new name.
                            }
                            catch   // if failed, make new name and retry
                            {
                                viewName = vName.TrimEnd(' ') + " " + i;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            view.SetViewName(viewNamePrefix + name);             // set the requested name, success is tested in the next code.
                        }
                        catch   // a taken name throws: the name stays unchanged and is logged below
                        {
                        }
                    }
                    // Compared with the requested name, so a numbered alternative that was applied
                    // still returns false and can be logged.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                            AssemblyErrorLoger.Log(ReportItemType.Error, view, string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed), viewNamePrefix + name));

                        return false;
                    }
                }
            }
            catch
            {
            }
            // Also returned when the view is null or the prefixed name is blank, since nothing is
            // attempted then.
            return true;
        }
    }
}
