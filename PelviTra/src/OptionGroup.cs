/*
 * Holds a group name and an ordered list of option pages; Options shows the name as a tree node
 * and each page as a child of it, in list order.
 */
#region [ Usings ]

using System.Collections.Generic;

#endregion

namespace PelviTra
{
  /// <summary>
  /// A group of options that go together visually
  /// </summary>
  public class OptionGroup
  {
    #region [ Properties ]

    /// <summary>
    /// Gets or sets the option pages.
    /// </summary>
    /// <value>The option pages.</value>
    public List<OptionPage> OptionPages
    {
      get { return __OptionPages; }
      private set { __OptionPages = value; }
    }

    /// <summary>
    /// Gets or sets the name of the group.
    /// </summary>
    /// <value>The name of the group.</value>
    public string GroupName
    {
      get { return __GroupName; }
      private set { __GroupName = value; }
    }

    private List<OptionPage> __OptionPages;
    private string __GroupName;
    #endregion

    #region [ Constructors ]

    /// <summary>
    /// Initializes a new instance of the <see cref="OptionGroup"/> class.
    /// </summary>
    /// <param name="pGroupName">Name of the group.</param>
    public OptionGroup(string pGroupName)
    {
      GroupName = pGroupName;
      // The page list starts empty, but Options reads its first entry when building the tree, so
      // add at least one page before the dialog loads.
      OptionPages = new List<OptionPage>();
    }

    #endregion
  }
}
