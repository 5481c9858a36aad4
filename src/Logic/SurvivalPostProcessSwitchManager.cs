/*
 * Shows one survival screen effect at a time. Bleeding and poison change events add or remove
 * entries in a queue of custom pass volumes. The first entry becomes the current volume, and its
 * material's blend amount is tweened from 0 up to a configured value. On removal the blend is
 * tweened back down, then the volume is disabled and the next queued volume takes over. It also
 * follows the altar reported by the rituals scene manager and hides the current volume while a
 * ritual animation plays.
 */
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Architecture.Logic;
using ElleLia.VF.Gods.Logic;
using System.Collections.Generic;
using System.Linq;
using ElleLia.VF.Survival.Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Rendering.HighDefinition;

namespace ElleLia.VF.Survival.Logic
{
    public class SurvivalPostProcessSwitchManager : LogicManager<IObjectContainer>,
        ISurvivalPostProcessSwitchManager
    {
        /// <summary>
        /// Material float property that every tween drives to fade an effect in or out.
        /// </summary>
        private const string BLEND_AMOUNT_FLOAT = "_blendAmount";

        private readonly SurvivalPostProcessConfigSO _config;
        private readonly IBleedingObjectManager _bleedingManager;
        private readonly IPoisonObjectManager _poisonManager;
        private readonly IRitualsSceneManager _ritualsManager;
        private AltarObjectManager _altarManager;

        private CustomPassVolume _bleedingVolume;

        private CustomPassVolume _poisonVolume;
        /// <summary>
        /// Holds the active effect types with their volumes. An entry stays until its fade-out
        /// completes.
        /// </summary>
        private Dictionary<SurvivalVFXType, CustomPassVolume> _vfxQueueDictionary;
        /// <summary>
        /// The only volume that is enabled and fading in, or null when none is shown.
        /// </summary>
        private CustomPassVolume _currentVolume;

        public SurvivalPostProcessSwitchManager(IObjectContainer p_container, SurvivalPostProcessConfigSO p_config,
            CustomPassVolume p_bleedingVolume, CustomPassVolume p_poisonVolume) : base(p_container)
        {
            _config = p_config;
            _bleedingVolume = p_bleedingVolume;
            _poisonVolume = p_poisonVolume;
            _ritualsManager = p_container.Scene.GetElement<IRitualsSceneManager>();
            _ritualsManager.OnUserChangedState += AltarUserStateChangedHandler;
            _bleedingManager = p_container.GetElement<IBleedingObjectManager>();
            _poisonManager = p_container.GetElement<IPoisonObjectManager>();
            _vfxQueueDictionary = new Dictionary<SurvivalVFXType, CustomPassVolume>();
            _bleedingManager.OnBleedingEffectChange += ToggleVFX;
            _poisonManager.OnPoisonEffectChange += ToggleVFX;
        }

        /// <summary>
        /// Undoes every subscription made in the constructor, asks the config to reset its
        /// materials, and detaches from the current altar.
        /// </summary>
        public void DisposeElement()
        {
            _config.ResetMaterials();
            _ritualsManager.OnUserChangedState -= AltarUserStateChangedHandler;
            _bleedingManager.OnBleedingEffectChange -= ToggleVFX;
            _poisonManager.OnPoisonEffectChange -= ToggleVFX;
            // Passing null detaches the altar handlers and leaves no altar tracked.
            AltarUserStateChangedHandler(null);
        }

        private void ToggleVFX(bool p_isActive, SurvivalVFXType p_type)
        {
            if(p_isActive)
            {
                SetVFX(p_type);
            }
            else
            {
                RemoveVFX(p_type);
            }
        }

        /// <summary>
        /// A type that is already queued is ignored, including one that is still fading out.
        /// </summary>
        private void SetVFX(SurvivalVFXType p_type)
        {
            if (_vfxQueueDictionary.ContainsKey(p_type)) return;

            // The blend is reset to 0 first, so the fade-in starts from nothing.
            _config.GetMaterialByType(p_type)?.SetFloat(BLEND_AMOUNT_FLOAT, 0);

            switch (p_type)
            {
                case SurvivalVFXType.Bleeding:
                    _vfxQueueDictionary.Add(p_type, _bleedingVolume);
                    TryEnableVolume(_bleedingVolume, p_type);
                    break;
                case SurvivalVFXType.Poison:
                    _vfxQueueDictionary.Add(p_type, _poisonVolume);
                    TryEnableVolume(_poisonVolume, p_type);
                    break;
            }
        }

        private void RemoveVFX(SurvivalVFXType p_type)
        {
            if (_vfxQueueDictionary.ContainsKey(p_type))
            {
            
                // Only the visible volume fades out. A queued volume that was never shown is
                // dropped at once.
                if (_vfxQueueDictionary[p_type] == _currentVolume)
                {
                    var currentMaterial = _config.GetMaterialByType(p_type);
                    DOTween.To(() => currentMaterial.GetFloat(BLEND_AMOUNT_FLOAT),
                            value => currentMaterial.SetFloat(BLEND_AMOUNT_FLOAT, value),
                            0,
                            _config.VFXDisableTime)
                        .OnComplete(()=>
                        {
                            // The type stays in the queue until the fade ends, so activating it
                            // again during the fade is ignored.
                            _currentVolume.enabled = false;
                            _currentVolume = null;
                            _vfxQueueDictionary.Remove(p_type);
                            TrySwitchToNextVolume();
                        });
                }
                else
                {
                    _vfxQueueDictionary.Remove(p_type);
                }
            }
        }

        /// <summary>
        /// For example, with bleeding shown and poison queued, removing bleeding fades it out, then
        /// enables poison and fades it in.
        /// </summary>
        private void TrySwitchToNextVolume()
        {
            if(_currentVolume == null && _vfxQueueDictionary.Count > 0)
            {
                TryEnableVolume(_vfxQueueDictionary.First().Value, _vfxQueueDictionary.Keys.First());
            }
        }

        private void TryEnableVolume(CustomPassVolume p_volume, SurvivalVFXType p_type)
        {
            // If another volume is already shown, the new one stays queued and disabled until
            // TrySwitchToNextVolume picks it.
            if (_currentVolume != null)
            {
                p_volume.enabled = false;
                return;
            }
            
            _currentVolume = p_volume;
            _currentVolume.enabled = true;
            // The fade-in target comes from the config for each type, and the fade lasts
            // VFXEnableTime.
            var endBlendValue = _config.GetMaterialBlendByType(p_type);
            var currentMaterial = _config.GetMaterialByType(p_type);
            DOTween.To(() => currentMaterial.GetFloat(BLEND_AMOUNT_FLOAT),
                    value => currentMaterial.SetFloat(BLEND_AMOUNT_FLOAT, value),
                    endBlendValue,
                    _config.VFXEnableTime);
            
        }

        /// <summary>
        /// Detaches from the previous altar when a different altar or null arrives, then attaches
        /// to the new altar if it is not null.
        /// </summary>
        private void AltarUserStateChangedHandler(AltarObjectManager p_altarObjectManager)
        {
            if (_altarManager != null && _altarManager != p_altarObjectManager)
            {
                _altarManager.OnRitualAnimationStart -= RitualAnimationStartedHandler;
                _altarManager.OnRitualAnimationEnd -= RitualAnimationEndedHandler;
            }

            _altarManager = p_altarObjectManager;

            if (_altarManager is null) return;

            _altarManager.OnRitualAnimationStart += RitualAnimationStartedHandler;
            _altarManager.OnRitualAnimationEnd += RitualAnimationEndedHandler;
        }

        /// <summary>
        /// Only the volume's enabled state changes. The queue and the material blend stay as they
        /// are, so the effect reappears unchanged when the ritual animation ends.
        /// </summary>
        private void RitualAnimationStartedHandler()
        {
            if(_currentVolume != null)
            {
                _currentVolume.enabled = false;
            }
        }

        private void RitualAnimationEndedHandler()
        {
            if (_currentVolume != null)
            {
                _currentVolume.enabled = true;
            }
        }
    }
}
