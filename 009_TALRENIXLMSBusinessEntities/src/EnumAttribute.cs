/*
 * Provides display descriptions for enums and their fields. GetFields reflects over an enum type
 * and builds a list of attribute instances, filling in each field's name, integer value and
 * description. It caches that list in a static dictionary keyed by the type's full name, guarded
 * by a lock. GetFieldDescription looks up a value's description through that cache by matching the
 * value's ToString against the cached names. GetEnumDescription reads the attribute on the enum
 * type itself without caching.
 */
using System;
using System.Collections.Generic;

namespace TALRENIX.LMS.BusinessEntities
{
    /// <summary>
    /// 自定义枚举类型，常用语数据库中的字典类型
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public class EnumAttribute : Attribute
    {
        #region 属性
        private string _Name;
        /// <summary>
        /// 枚举名称
        /// </summary>
        public string Name { get { return _Name; } }

        private int _Value;
        /// <summary>
        /// 枚举值类型
        /// </summary>
        public int Value { get { return _Value; } }

        private string _Description;
        /// <summary>
        /// 枚举显示名称
        /// </summary>
        public string Description { get { return _Description; } }
        #endregion

        #region  工厂方法
        /// <summary>
        /// Only the description is set here; Name and Value stay null and 0 until GetFields fills
        /// them in from the field the attribute sits on.
        /// </summary>
        public EnumAttribute(string description)
        {
            this._Description = description;
        }

        /// <summary>
        /// Each list is built once per type and then the same list object is returned to every
        /// caller, so a change one caller makes to it is seen by all later callers.
        /// </summary>
        private static Dictionary<string, List<EnumAttribute>> _EnumDictionary = new Dictionary<string, List<EnumAttribute>>();

        private static readonly object _EnumDictionaryLock = new object();

        private static bool ContainsEnumKey(string key)
        {
            lock (_EnumDictionaryLock)
            {
                return _EnumDictionary.ContainsKey(key);
            }
        }

        /// <summary>
        /// 获取枚举类型中所有的字段
        /// </summary>
        public static List<EnumAttribute> GetFields(Type enumType)
        {
            string key = enumType.FullName;

            // The list is built outside the lock, so two threads can build it at once; the
            // re-check under the lock below stores only the first one, and both threads then
            // return that stored list.
            if (!ContainsEnumKey(key))
            {
                List<EnumAttribute> entityList = new List<EnumAttribute>();

                System.Reflection.FieldInfo[] fields = enumType.GetFields();

                foreach (System.Reflection.FieldInfo f in fields)
                {
                    // AllowMultiple is false, so the count is 0 or 1; fields without the attribute
                    // are skipped.
                    object[] attributes = f.GetCustomAttributes(typeof(EnumAttribute), false);

                    if (attributes.Length != 1)
                    {
                        continue;
                    }

                    EnumAttribute entity = (EnumAttribute)attributes[0];

                    entity._Name = f.Name;
                    // The unboxing cast holds only for enums whose underlying type is int; a byte-
                    // or long-based enum throws InvalidCastException here.
                    entity._Value = (int)f.GetValue(null);
                    // An empty description falls back to the field name, e.g. a field Active
                    // declared with an empty string gets Description "Active".
                    entity._Description = string.IsNullOrEmpty(entity.Description) ? f.Name : entity.Description;

                    entityList.Add(entity);
                }

                if (!ContainsEnumKey(key))
                {
                    lock (_EnumDictionaryLock)
                    {
                        if (!_EnumDictionary.ContainsKey(key))
                        {
                            _EnumDictionary.Add(key, entityList);


                        }
                    }
                }
            }

            // By this point the key is present, either found earlier or added above, so the
            // indexer does not throw.
            lock (_EnumDictionaryLock)
            {
                return _EnumDictionary[key];
            }
        }

        #endregion

        #region 静态方法
        /// <summary>
        /// 获取枚举的名称
        /// </summary>
        public static string GetEnumDescription(Type enumType)
        {
            // Reads the attribute placed on the enum type itself, not on its fields, and returns
            // an empty string when the type has none.
            EnumAttribute[] attributes = (EnumAttribute[])enumType.GetCustomAttributes(typeof(EnumAttribute), false);

            if (attributes.Length != 1)
            {
                return string.Empty;
            }

            return attributes[0].Description;
        }

        /// <summary>
        /// 获取枚举类型的字段描述
        /// </summary>
        public static string GetFieldDescription(object enumValue)
        {
            // A null argument throws at GetType; otherwise an enum value's ToString is its field
            // name, e.g. Status.Open gives "Open", which is matched against the cached Name, and a
            // value with no attributed field returns an empty string.
            List<EnumAttribute> fields = GetFields(enumValue.GetType());

            foreach (EnumAttribute field in fields)
            {
                if (field.Name == enumValue.ToString()) return field.Description;
            }

            return string.Empty;
        }
        #endregion
    }
}
