/*
 * XAML markup extension that builds a string for a key by calling Localization.GetString,
 * appending Postfix and optionally upper-casing the result.
 */
using System;

using System.ComponentModel;

using System.Windows.Markup;



namespace VelreTia.SmartBrowser.Mui.Converters;



public class TranslateExtension : MarkupExtension



{



    private string _key; 



    private string _defaultValue;



    #region Properties



    [ConstructorArgument("defaultValue")]

    public string DefaultValue 

    {

        get { return _defaultValue; }

        set { _defaultValue = value; }

    }



    /// <summary>
    /// Starts empty so the concatenation in ProvideValue adds nothing when Postfix is never set.
    /// </summary>
    private string _postfix = "";

    

    #endregion



    public TranslateExtension()

    {

    }



    public TranslateExtension(string key, string defaultValue)

    {

        _key = key;

        _defaultValue = defaultValue;

    }



    #region Properties



    [ConstructorArgument("key")]

    public string Key

    {

        get { return _key; }

        set { _key = value; }

    }

    

    [ConstructorArgument("postfix")]

    public string Postfix 

    {

        get { return _postfix; }

        set { _postfix = value; }

    }



    /// <summary>
    /// Applied after the postfix is appended, so the postfix is upper-cased too.
    /// </summary>
    public bool ToUpper { get; set; }

    #endregion





    public override object ProvideValue(IServiceProvider serviceProvider)

    {

        // A null default picks the one-argument overload. For example, Key "Save" with Postfix ":"
        // yields the returned text followed by ":".
        string value = _defaultValue != null ? Ac.Mui.Localization.GetString(_key, _defaultValue) + _postfix : Ac.Mui.Localization.GetString(_key) + _postfix;



        if (ToUpper)

        {

            // String.ToUpper() without arguments uses the current culture's casing rules.
            value = value.ToUpper();

        }



        return value;

    }



    

}
