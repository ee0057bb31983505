/*
 * Pairs a Revit element with a KeyValue in one holder with public, writable fields, which the
 * constructor sets from its arguments without checking them.
 */
using Autodesk.Revit.DB;
using MiveLia.ElementExtentions.StorageClasses;

namespace MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;

        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
