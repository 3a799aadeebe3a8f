/*
 * Bundles a Revit Element with a KeyValue in one mutable object, both set through the primary
 * constructor.
 */
using Autodesk.Revit.DB;

using VelreTia.ElementExtentions.StorageClasses;

namespace VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;

public class ElementAndKeyValue(Element element, KeyValue keyValue)
{
	public Element Element = element;
	public KeyValue KeyValue = keyValue;
}
