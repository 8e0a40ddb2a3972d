/*
 * Binds one editor control to a named application setting. The control type picks which Options
 * handler loads and saves the setting, and the setting type picks the type of the stored value.
 */
#region [ Usings ]

using System;
using System.Windows.Forms;

#endregion

namespace PelviTra
{
  /// <summary>
  /// An individual option setting that gets saved to the application settings
  /// </summary>
  public class OptionSetting
  {
    #region [ ControlType, SettingType Enums ]

    /// <summary>
    /// Control types for the Options.
    /// </summary>
    public enum ControlType
    {
      /// <summary>
      /// This is a manually controlled control type
      /// </summary>
      Manual,
      /// <summary>
      /// This is a textbox control type
      /// </summary>
      TEXT,
      /// <summary>
      /// This is a checkbox control type
      /// </summary>
      CHECKBOX,
      /// <summary>
      /// This is a radiobox control type
      /// </summary>
      RADIO,
      /// <summary>
      /// This is a spin box control type
      /// </summary>
      SPIN_EDIT,
      /// <summary>
      /// This is a color box control type
      /// </summary>
      COLOR,
      /// <summary>
      /// This is a skin box control type
      /// </summary>
      SkinBox,
      /// <summary>
      /// This is a dropdown box control type
      /// </summary>
      COMBO
    }
    /// <summary>
    /// Setting types for the Options
    /// </summary>
    public enum SettingType
    {
      /// <summary>
      /// This setting is a string data type
      /// </summary>
      STRING,
      /// <summary>
      /// This setting is an integer data type
      /// </summary>
      INT,
      /// <summary>
      /// This setting is a boolean data type
      /// </summary>
      BOOL,
      /// <summary>
      /// This setting is a double data type
      /// </summary>
      Double
    }
    #endregion

    #region [ Properties ]

    /// <summary>
    /// Gets or sets the control.
    /// </summary>
    /// <value>The control.</value>
    public Control Control
    {
      // Held as a plain Control; each handler casts it to the editor type its control type
      // expects, such as TextEdit or SpinEdit, and a mismatch throws.
      get { return __Control; }
      private set { __Control = value; }
    }

    /// <summary>
    /// Gets or sets the name of the setting.
    /// </summary>
    /// <value>The name of the setting.</value>
    public string SettingName
    {
      // The key passed to App.Settings when loading and saving.
      get { return __SettingName; }
      private set { __SettingName = value; }
    }

    /// <summary>
    /// Gets or sets the type of the control.
    /// </summary>
    /// <value>The type of the control.</value>
    public ControlType controlType
    {
      // UpdateData switches on this value. Manual goes to HandleManualControlType, which a
      // subclass must override.
      get { return __controlType; }
      private set { __controlType = value; }
    }

    /// <summary>
    /// Gets or sets the type of the setting.
    /// </summary>
    /// <value>The type of the setting.</value>
    public SettingType settingType
    {
      // Each handler accepts only some values: TEXT takes STRING, CHECKBOX takes BOOL, RADIO and
      // COLOR take INT, SPIN_EDIT takes INT or Double, and COMBO takes INT or STRING.
      // Other values throw, and SkinBox never checks this one.
      get { return __settingType; }
      private set { __settingType = value; }
    }

    private Control __Control;
    private string __SettingName;
    private ControlType __controlType;
    private SettingType __settingType;

    #endregion

    #region [ Constructors ]

    /// <summary>
    /// Initializes a new instance of the <see cref="OptionSetting"/> class.
    /// </summary>
    /// <param name="pControl">The control.</param>
    /// <param name="pControlType">Type of the control.</param>
    /// <param name="pSettingName">Name of the setting.</param>
    /// <param name="pSettingType">Type of the setting type.</param>
    public OptionSetting(Control pControl, ControlType pControlType, string pSettingName, SettingType pSettingType)
    {
      // All four values are fixed at construction, since their setters are private.
      Control = pControl;
      controlType = pControlType;
      SettingName = pSettingName;
      settingType = pSettingType;
    }

    #endregion
  }
}
