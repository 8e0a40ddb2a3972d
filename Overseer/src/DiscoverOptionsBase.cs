/*
 * Inherits the edit form and titles it and its details group "Discovery Options".
 */
using DevExpress.XtraEditors;

namespace Overseer
{
    public partial class DiscoverOptionsBase : OverseerEditForm
    {
        public DiscoverOptionsBase()
        {
            InitializeComponent();
        }
    }
}
