/*
 * Declares three attributes that carry serialization options: one on a class or struct that
 * chooses which members are searched, and two on fields or properties that include or exclude a
 * single member. XSerializeOptionAttribute keeps a BindingFlags value and four bool switches in
 * step in both directions. Setting either side updates the other, so readers can use whichever
 * form suits them.
 */
using System;
using System.Reflection;

namespace XMLManagers
{
    /// <summary>
    /// シリアライズ時にオプションを指定するアトリビュートクラス
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class XSerializeOptionAttribute : Attribute
    {
        /// <summary>
        /// すべてのフィールド・プロパティをシリアライズ対象とするかを指定/取得します
        /// </summary>
        public bool SerializeAsDefault
        {
            get { return _serializeAsDefault; }
            set { _serializeAsDefault = value; }
        }

        /// <summary>
        /// 探索するフィールド・プロパティの種類を指定/取得します
        /// </summary>
        public BindingFlags SerializeField
        {
            get { return _serializeField; }
            set
            {
                _serializeField = value;
                // Each flag bit is tested separately to set its switch. For example, assigning
                // BindingFlags.Static | BindingFlags.NonPublic turns SearchPublic and
                // SearchInstance off and the other two on. Bits other than these four stay in the
                // flags but have no switch.
                if ((_serializeField & BindingFlags.Public) == BindingFlags.Public)
                {
                    _searchPublic = true;
                }
                else
                {
                    _searchPublic = false;
                }
                if ((_serializeField & BindingFlags.NonPublic) == BindingFlags.NonPublic)
                {
                    _searchNonPublic = true;
                }
                else
                {
                    _searchNonPublic = false;
                }
                if ((_serializeField & BindingFlags.Static) == BindingFlags.Static)
                {
                    _searchStatic = true;
                }
                else
                {
                    _searchStatic = false;
                }
                if ((_serializeField & BindingFlags.Instance) == BindingFlags.Instance)
                {
                    _searchInstance = true;
                }
                else
                {
                    _searchInstance = false;
                }
            }
        }

        /// <summary>
        /// パブリックなフィールド・プロパティを探索対象に含むか
        /// </summary>
        public bool SearchPublic
        {
            get { return _searchPublic; }
            set
            {
                _searchPublic = value;
                if (value)
                {
                    // Setting a switch adds or clears only its own bit and leaves the other bits
                    // as they are.
                    this._serializeField |= BindingFlags.Public;
                }
                else
                {
                    // &= ~ clears just the Public bit. For example, Instance | Public becomes
                    // Instance.
                    this._serializeField &= ~BindingFlags.Public;
                }
            }
        }

        /// <summary>
        /// パブリックでないフィールドやプロパティを探索対象に含むか
        /// </summary>
        public bool SearchNonPublic
        {
            get { return _searchNonPublic; }
            set
            {
                _searchNonPublic = value;
                if (value)
                {
                    this._serializeField |= BindingFlags.NonPublic;
                }
                else
                {
                    this._serializeField &= ~BindingFlags.NonPublic;
                }
            }
        }

        /// <summary>
        /// 静的フィールド・プロパティを探索対象に含むか
        /// </summary>
        public bool SearchStatic
        {
            get { return _searchStatic; }
            set
            {
                _searchStatic = value;
                if (value)
                {
                    // In SAMPLE's attribute, SearchNonPublic and SearchStatic both being true turn
                    // the default Instance | Public into Instance | Public | NonPublic | Static.
                    _serializeField |= BindingFlags.Static;
                }
                else
                {
                    _serializeField &= ~BindingFlags.Static;
                }
            }
        }

        /// <summary>
        /// インスタンス化されたオブジェクトのフィールド・プロパティを探索対象に含むか
        /// </summary>
        public bool SearchInstance
        {
            get { return _searchInstance; }
            set
            {
                _searchInstance = value;
                if (value)
                {
                    _serializeField |= BindingFlags.Instance;
                }
                else
                {
                    _serializeField &= ~BindingFlags.Instance;
                }
            }
        }


        /// <summary>
        /// Members are marked for serialization by default unless this is set to false.
        /// </summary>
        private bool _serializeAsDefault = true;
        /// <summary>
        /// These starting values agree with the four switches below: public instance members only.
        /// </summary>
        private BindingFlags _serializeField = BindingFlags.Instance | BindingFlags.Public;
        private bool _searchPublic = true;
        private bool _searchNonPublic;
        private bool _searchStatic;
        private bool _searchInstance = true;
    }

    /// <summary>
    /// シリアライズ時にこのメンバーをシリアライズ対象に指定するアトリビュートクラス
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class XSerializedAttribute : Attribute
    {
        /// <summary>
        /// False unless set in the attribute's named arguments.
        /// </summary>
        private bool _exceptStatic;
        /// <summary>
        /// 静的なメンバーをシリアライズから除外する
        /// </summary>
        public bool ExceptStatic
        {
            get { return _exceptStatic; }
            set { _exceptStatic = value; }
        }
    }

    /// <summary>
    /// シリアライズ時にこのメンバーを対象から除外するアトリビュートクラス
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class XNonSerializedAttribute : Attribute
    {
        /// <summary>
        /// False unless set in the attribute's named arguments. SAMPLE sets it on its static field.
        /// </summary>
        private bool _exceptStatic;
        /// <summary>
        /// 静的なメンバーも除外対象に含める
        /// </summary>
        public bool ExceptStatic
        {
            get { return _exceptStatic; }
            set { _exceptStatic = value; }
        }
    }
}
