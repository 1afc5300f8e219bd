using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace BraviLia
{
    /// <summary>
    /// Repository item of LANRERIAPopupContainerEdit, registered under its EditorTypeName.
    /// </summary>
    public class LANRERIARepositoryItemPopupContainerEdit : RepositoryItemPopupContainerEdit
    {
        private const string CustomEditName = "CustomPopupContainerEdit";

        public override string EditorTypeName
        {
            get { return CustomEditName; }
        }

        /// <summary>
        /// Registers the editor and this repository item under CustomEditName.
        /// </summary>
        public static void RegisterCustomEdtor()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName, typeof(LANRERIAPopupContainerEdit), typeof(LANRERIARepositoryItemPopupContainerEdit)));
        }
    }
}
