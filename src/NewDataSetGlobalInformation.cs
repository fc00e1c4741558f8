using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("xsd", "4.6.81.0")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class NewDataSetGlobalInformation
{
    private string currentVersionField;

    private string lastActionField;

    private string statusField;

    private string textField;

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string CurrentVersion
    {
        get
        {
            return currentVersionField;
        }
        set
        {
            currentVersionField = value;
        }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string LastAction
    {
        get
        {
            return lastActionField;
        }
        set
        {
            lastActionField = value;
        }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string Status
    {
        get
        {
            return statusField;
        }
        set
        {
            statusField = value;
        }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string Text
    {
        get
        {
            return textField;
        }
        set
        {
            textField = value;
        }
    }

    public NewDataSetGlobalInformation()
    {
    }
}
