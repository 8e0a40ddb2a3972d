/*
 * Describes one option page: the name shown in the tree, the index of its tab in
 * Options.OptionsTabs, and the settings whose editors sit on that tab.
 */
#region [ Usings ]

using System.Collections.Generic;

#endregion

namespace PelviTra
{
  /// <summary>
  /// An option page which contains a list of settings and information about them
  /// </summary>
  public class OptionPage
  {
    #region [ Properties ]
    /// <summary>
    /// Gets or sets the option settings.
    /// </summary>
    /// <value>The option settings.</value>
    public List<OptionSetting> OptionSettings
    {
      get { return __OptionSettings; }
      private set { __OptionSettings = value; }
    }

    /// <summary>
    /// Gets or sets the name of the page.
    /// </summary>
    /// <value>The name of the page.</value>
    public string PageName
    {
      get { return __PageName; }
      private set { __PageName = value; }
    }

    /// <summary>
    /// Gets or sets the index of the page.
    /// </summary>
    /// <value>The index of the page.</value>
    public int PageIndex
    {
      // Stored in the tree node's Tag and assigned to SelectedTabPageIndex when the node is
      // focused, so it must match an existing tab.
      get { return __PageIndex; }
      private set { __PageIndex = value; }
    }
    private int __PageIndex;
    private List<OptionSetting> __OptionSettings;
    private string __PageName;
    #endregion

    #region [ Constructors ]

    /// <summary>
    /// Initializes a new instance of the <see cref="OptionPage"/> class.
    /// </summary>
    /// <param name="pPageName">Name of the page.</param>
    /// <param name="pPageIndex">Index of the page.</param>
    public OptionPage(string pPageName, int pPageIndex)
    {
      PageName = pPageName;
      PageIndex = pPageIndex;
      // The list starts empty; settings load and save in the order they are added to it.
      OptionSettings = new List<OptionSetting>();
    }

    #endregion
  }
}
