// The host's part: fills [SerializeField] fields the way Unity's inspector and asset loader do.
using System;
using System.Reflection;
using UnityEngine;

namespace ElleLia.VF.Survival.Example
{
    public static class Inspector
    {
        /// <summary>
        /// Searches the runtime type, then each base type, because these flags do not find private
        /// fields declared in a base class; the most derived match wins. Going through a boxed
        /// object lets a struct come back changed, and returning the target lets calls nest.
        /// </summary>
        public static T Set<T>(T p_target, string p_field, object p_value)
        {
            object l_target = p_target;
            for (Type l_type = l_target.GetType(); l_type != null; l_type = l_type.BaseType)
            {
                FieldInfo l_field = l_type.GetField(p_field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (l_field != null)
                {
                    l_field.SetValue(l_target, p_value);
                    return (T)l_target;
                }
            }

            throw new MissingFieldException(p_target.GetType().Name, p_field);
        }

        /// <summary>
        /// Pairs are set in order, so a repeated field keeps its last value, and an unknown name
        /// throws from Set.
        /// </summary>
        public static T Asset<T>(params (string Field, object Value)[] p_fields) where T : ScriptableObject, new()
        {
            T l_asset = ScriptableObject.CreateInstance<T>();
            foreach ((string Field, object Value) l_field in p_fields)
            {
                Set(l_asset, l_field.Field, l_field.Value);
            }

            return l_asset;
        }
    }
}
