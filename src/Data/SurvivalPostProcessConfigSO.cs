/*
 * Stores the bleeding and poison post-process materials, their default blend amounts and the
 * effect fade timings as an editable asset. Callers pick a material or a default blend by
 * SurvivalVFXType. Any other type yields null or 0. ResetMaterials writes each default blend back
 * into its material, so blend changes made at runtime on these shared materials can be undone.
 */
using ElleLia.VF.Survival.Logic;
using UnityEngine;

namespace ElleLia.VF.Survival.Data
{
    [CreateAssetMenu(menuName = "Configs/Survival/Post Process Config", fileName = "Survival_Post_Process_Config")]
    public class SurvivalPostProcessConfigSO : ScriptableObject
    {
        [SerializeField]
        private Material _bleedingShaderMaterial;
        
        [SerializeField]
        private Material _poisonShaderMaterial;
        
        [SerializeField]
        private float _vfxEnableTime;
        [SerializeField]
        private float _vfxDisableTime;

        [SerializeField] 
        private float _bleedingShaderMaterialBlend = 0.44f;
        [SerializeField] 
        private float _poisonShaderMaterialBlend = 0.34f;

        public float VFXEnableTime => _vfxEnableTime;
        public float VFXDisableTime => _vfxDisableTime;
        
        /// <summary>
        /// Pairs with GetMaterialByType. For example, Bleeding gives 0.44 unless the asset
        /// overrides it, and an unlisted type gives 0.
        /// </summary>
        public float GetMaterialBlendByType(SurvivalVFXType p_type)
        {
            switch (p_type)
            {
                case SurvivalVFXType.Bleeding : return _bleedingShaderMaterialBlend;
                case SurvivalVFXType.Poison   : return _poisonShaderMaterialBlend;
                default: return 0;
            }
        }

        public Material GetMaterialByType(SurvivalVFXType p_type)
        {
            switch (p_type)
            {
                case SurvivalVFXType.Bleeding : return _bleedingShaderMaterial;
                case SurvivalVFXType.Poison   : return _poisonShaderMaterial;
                default: return null;
            }
        }

        /// <summary>
        /// Both material fields must be assigned, because SetFloat is called on each of them. The
        /// change is made on the material asset itself, so every renderer using that material sees
        /// the reset value.
        /// </summary>
        public void ResetMaterials()
        {
            _bleedingShaderMaterial.SetFloat("_blendAmount", _bleedingShaderMaterialBlend);
            _poisonShaderMaterial.SetFloat("_blendAmount", _poisonShaderMaterialBlend);
        }
    }
}
