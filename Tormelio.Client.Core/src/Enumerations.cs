/*
 * Defines two enum-like classes built on EnumBaseType<T>. One names the application's controls
 * together with the way each is shown; the other names groups together with their GroupType. Every
 * value is a static readonly instance made through the private (name, type) constructor. Lookups
 * by key or by name and the item list are passed through to the base class, and implicit
 * conversions let an int stand for a value and back.
 */
using System;
using Solritro.Client.Core.Gui;
using System.Collections.ObjectModel;
using Solritro.Client.Core;

namespace Tormelio.Client.Core
{
    #region Enumerations

    /// <summary>
    /// Instances exist only as the static fields below, because every constructor is private.
    /// </summary>
    public class ControlEnum : EnumBaseType<ControlEnum>
    {
        /// <summary>
        /// How the control is shown (ModalForm, Dock or ModalDialog), fixed once in the
        /// constructor.
        /// </summary>
        public ControlType Type { get; private set; }

        #region Static Fields

        public static readonly ControlEnum About = new ControlEnum("About", ControlType.ModalForm);
        public static readonly ControlEnum Help = new ControlEnum("Help", ControlType.ModalForm);

        public static readonly ControlEnum DocumentList = new ControlEnum("DocumentList", ControlType.Dock);
        public static readonly ControlEnum DocumentEdit = new ControlEnum("DocumentEdit", ControlType.ModalDialog);
        public static readonly ControlEnum DocumentEventList = new ControlEnum("DocumentEventList", ControlType.Dock);

        public static readonly ControlEnum UserList = new ControlEnum("UserList", ControlType.Dock);
        public static readonly ControlEnum UserEdit = new ControlEnum("UserEdit", ControlType.ModalDialog);

        public static readonly ControlEnum SideList = new ControlEnum("SideList", ControlType.Dock);
        public static readonly ControlEnum SideEdit = new ControlEnum("SideEdit", ControlType.ModalDialog);

        public static readonly ControlEnum CategoryList = new ControlEnum("CategoryList", ControlType.Dock);
        public static readonly ControlEnum CategoryEdit = new ControlEnum("CategoryEdit", ControlType.ModalDialog);

        public static readonly ControlEnum ConfigurationEdit = new ControlEnum("ConfigurationEdit", ControlType.ModalDialog);



        #endregion

        #region Static Members

        /// <summary>
        /// An int converts through GetByKey, so the result is whatever the base lookup returns for
        /// that key.
        /// </summary>
        public static implicit operator ControlEnum(int i)
        {
            return GetByKey(i);
        }

        /// <summary>
        /// Converting a null reference throws NullReferenceException, because Key is read on it.
        /// </summary>
        public static implicit operator int(ControlEnum e)
        {
            return e.Key;
        }

        #endregion

        #region Constructors

        private ControlEnum(string name, ControlType type)
            : base(name)
        {
            Type = type;
        }

        /// <summary>
        /// The two constructors without a ControlType throw after their base call, so no value can
        /// be made without a type.
        /// </summary>
        private ControlEnum(string name)
            : base(name)
        {
            throw new NotSupportedException();
        }

        private ControlEnum(int key, string name)
            : base(key, name)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Public Methods

        public static ReadOnlyCollection<ControlEnum> GetItems()
        {
            return GetBaseItems();
        }

        public static ControlEnum GetByKey(int key)
        {
            return GetBaseByKey(key);
        }

        public static ControlEnum GetByName(string name)
        {
            return GetBaseByName(name);
        }

        #endregion
    }

    /// <summary>
    /// Follows the same pattern as ControlEnum, but carries a GroupType: Database and Registers are
    /// database groups, and the other three are form groups.
    /// </summary>
    public class GroupEnum : EnumBaseType<GroupEnum>
    {
        public GroupType Type { get; private set; }

        #region Static Fields

        public static readonly GroupEnum Database = new GroupEnum("Database", GroupType.Database);
        /// <summary>
        /// Shares GroupType.Database with Database, yet the two remain separate values with their
        /// own names.
        /// </summary>
        public static readonly GroupEnum Registers = new GroupEnum("Registers", GroupType.Database);
        public static readonly GroupEnum Document = new GroupEnum("Document", GroupType.Form);
        public static readonly GroupEnum Record = new GroupEnum("Record", GroupType.Form);
        public static readonly GroupEnum PrintPreview = new GroupEnum("PrintPreview", GroupType.Form);

        #endregion

        #region Static Members

        public static implicit operator GroupEnum(int i)
        {
            return GetByKey(i);
        }

        public static implicit operator int(GroupEnum e)
        {
            return e.Key;
        }

        #endregion

        #region Constructors

        private GroupEnum(string name, GroupType type)
            : base(name)
        {
            Type = type;
        }

        /// <summary>
        /// As in ControlEnum, these constructors do nothing but throw, so each value must come from
        /// the (name, type) constructor.
        /// </summary>
        private GroupEnum(string name)
            : base(name)
        {
            throw new NotSupportedException();
        }

        private GroupEnum(int key, string name)
            : base(key, name)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Public Methods

        public static ReadOnlyCollection<GroupEnum> GetItems()
        {
            return GetBaseItems();
        }

        public static GroupEnum GetByKey(int key)
        {
            return GetBaseByKey(key);
        }

        public static GroupEnum GetByName(string name)
        {
            return GetBaseByName(name);
        }

        #endregion
    }

    #endregion
}
