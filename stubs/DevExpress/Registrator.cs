// Stand-in for DevExpress XtraEditors, which no registry here serves: the editor registry, from
// which an editor creates its repository item by its EditorTypeName.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>A registered editor: its name and the type of its repository item.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType)
        {
            Name = name;
            PropertiesType = propertiesType;
        }

        public string Name { get; private set; }
        public Type PropertiesType { get; private set; }
    }

    /// <summary>Registered editors, looked up by name.</summary>
    public class EditorClassInfoCollection : KeyedCollection<string, EditorClassInfo>
    {
        protected override string GetKeyForItem(EditorClassInfo item)
        {
            return item.Name;
        }
    }

    public class EditorRegistrationInfo
    {
        public static readonly EditorRegistrationInfo Default = new EditorRegistrationInfo();

        private readonly EditorClassInfoCollection m_Editors = new EditorClassInfoCollection();

        private EditorRegistrationInfo()
        {
            m_Editors.Add(new EditorClassInfo("PopupContainerEdit", typeof(PopupContainerEdit), typeof(Repository.RepositoryItemPopupContainerEdit)));
        }

        public EditorClassInfoCollection Editors
        {
            get { return m_Editors; }
        }
    }
}
