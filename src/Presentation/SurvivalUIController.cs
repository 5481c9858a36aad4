/*
 * Shows six player statistics, each as a "value/max" label and a filled image. The constructor
 * binds each UI pair, found by panel element index and name prefix, to an exhaustible statistic
 * from the player's statistics manager. PreActivationLogic refreshes every display and subscribes
 * to each statistic's update event, and DeactivationLogic removes those same subscriptions.
 * Health, rest and hydration round the current value, while nutrition, poison and intoxication
 * floor it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using ElleLia.Core.Architecture.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.Core.UI.Logic;
using ElleLia.VF.Survival.Data;
using ElleLia.VF.Survival.Logic;

namespace ElleLia.VF.Survival.Presentation
{
    public partial class SurvivalUIController : PanelController
    {
        private SliderUIExhaustibleParam _healthUIParam = null;
        private SliderUIExhaustibleParam _restUIParam = null;
        private SliderUIExhaustibleParam _nutritionUIParam = null;
        private SliderUIExhaustibleParam _hydrationUIParam = null;
        private SliderUIExhaustibleParam _poisonUIParam = null;
        private SliderUIExhaustibleParam _intoxicationUIParam = null;
        
        /// <summary>
        /// Uses element indices 1–4 and 6–7. Each name becomes the prefix of the "&lt;name&gt;
        /// Slider" and "&lt;name&gt; Value" references. Health uses the ID held on
        /// BleedingEffectDefinitionSO, and the other statistics use fixed numeric IDs.
        /// </summary>
        public SurvivalUIController(ref PanelControllerBaseData p_baseData) : base(ref p_baseData)
        {
            IStatisticsObjectManager statisticsObjectManager = SceneContainer.Project.Player.GetElement<IStatisticsObjectManager>(true);

            _healthUIParam = CreateSliderExhaustibleParam(1, "Health");
            _healthUIParam.ExStat = statisticsObjectManager.GetExhaustibleStatistic(BleedingEffectDefinitionSO.HealthExStatID, true);

            _restUIParam = CreateSliderExhaustibleParam(2, "Rest");
            _restUIParam.ExStat = statisticsObjectManager.GetExhaustibleStatistic(new UintID(196629u), true);

            _nutritionUIParam = CreateSliderExhaustibleParam(3, "Nutrition");
            _nutritionUIParam.ExStat = statisticsObjectManager.GetExhaustibleStatistic(new UintID(196623u), true);

            _hydrationUIParam = CreateSliderExhaustibleParam(4, "Hydration");
            _hydrationUIParam.ExStat = statisticsObjectManager.GetExhaustibleStatistic(new UintID(196625u), true);

            _poisonUIParam = CreateSliderExhaustibleParam(6, "Poison");
            _poisonUIParam.ExStat = statisticsObjectManager.GetExhaustibleStatistic(new UintID(196638u), true);

            _intoxicationUIParam = CreateSliderExhaustibleParam(7, "Intoxication");
            _intoxicationUIParam.ExStat = statisticsObjectManager.GetExhaustibleStatistic(new UintID(196636u), true);

            _config = SceneContainer.GetElement<ISurvivalSceneManager>(true).Config;
        }

        /// <summary>
        /// Refreshes every display first so the panel shows current numbers at once, then
        /// subscribes for later changes. Each handler added here is removed in DeactivationLogic,
        /// which keeps one subscription per activation.
        /// </summary>
        public override void PreActivationLogic()
        {
            UpdateHealth();
            UpdateNutrition();
            UpdateHydration();
            UpdateRest();
            UpdatePoison();
            UpdateIntoxication();

            _healthUIParam.ExStat.OnValueUpdate += UpdateHealth;
            _nutritionUIParam.ExStat.OnValueUpdate += UpdateNutrition;
            _hydrationUIParam.ExStat.OnValueUpdate += UpdateHydration;
            _restUIParam.ExStat.OnValueUpdate += UpdateRest;
            _poisonUIParam.ExStat.OnValueUpdate += UpdatePoison;
            _intoxicationUIParam.ExStat.OnValueUpdate += UpdateIntoxication;

        }

        public override void DeactivationLogic()
        {
            _healthUIParam.ExStat.OnValueUpdate -= UpdateHealth;
            _nutritionUIParam.ExStat.OnValueUpdate -= UpdateNutrition;
            _hydrationUIParam.ExStat.OnValueUpdate -= UpdateHydration;
            _restUIParam.ExStat.OnValueUpdate -= UpdateRest;
            _poisonUIParam.ExStat.OnValueUpdate -= UpdatePoison;
            _intoxicationUIParam.ExStat.OnValueUpdate -= UpdateIntoxication;

        }

        private void UpdateHealth()
        {
            // Max and value are rounded separately, and the fill is their ratio. Example: 74.6 of
            // 100 shows "75/100" and a fill of 0.75.
            int max = Mathf.RoundToInt(_healthUIParam.ExStat.MaxValue);
            int hp = Mathf.RoundToInt(_healthUIParam.ExStat.GetValue());
            _healthUIParam.Value.text = $"{hp}/{max}";
            _healthUIParam.Slider.fillAmount = hp / (float)max;
        }

        private void UpdateNutrition()
        {
            int max = Mathf.RoundToInt(_nutritionUIParam.ExStat.MaxValue);
            // Flooring shows a value as full only once it reaches the max. For example, 99.7 of
            // 100 shows "99/100" with a fill of 0.99.
            int value = Mathf.FloorToInt(_nutritionUIParam.ExStat.GetValue());
            _nutritionUIParam.Value.text = $"{value}/{max}";
            _nutritionUIParam.Slider.fillAmount = value / (float)max;
        }

        private void UpdateHydration()
        {
            int max = Mathf.RoundToInt(_hydrationUIParam.ExStat.MaxValue);
            int value = Mathf.RoundToInt(_hydrationUIParam.ExStat.GetValue());
            _hydrationUIParam.Value.text = $"{value}/{max}";
            _hydrationUIParam.Slider.fillAmount = value / (float)max;
        }

        private void UpdateRest()
        {
            int max = Mathf.RoundToInt(_restUIParam.ExStat.MaxValue);
            int value = Mathf.RoundToInt(_restUIParam.ExStat.GetValue());
            _restUIParam.Value.text = $"{value}/{max}";
            _restUIParam.Slider.fillAmount = value / (float)max;
        }

        private void UpdatePoison()
        {
            int max = Mathf.RoundToInt(_poisonUIParam.ExStat.MaxValue);
            // Floored like nutrition, so 0.9 of 100 still shows "0/100" and an empty fill.
            int value = Mathf.FloorToInt(_poisonUIParam.ExStat.GetValue());
            _poisonUIParam.Value.text = $"{value}/{max}";
            _poisonUIParam.Slider.fillAmount = value / (float)max;
        }
        private void UpdateIntoxication()
        {
            int max = Mathf.RoundToInt(_intoxicationUIParam.ExStat.MaxValue);
            // Floored as well, so a fractional value never displays higher than it is.
            int value = Mathf.FloorToInt(_intoxicationUIParam.ExStat.GetValue());
            _intoxicationUIParam.Value.text = $"{value}/{max}";
            _intoxicationUIParam.Slider.fillAmount = value / (float)max;
        }

        /// <summary>
        /// Builds a plain SliderUIParam from the same two named references, with no statistic
        /// attached.
        /// </summary>
        private SliderUIParam CreateSliderParam(int p_index, string p_name)
        { 
            return new SliderUIParam() { Slider = PanelReferences.PanelElements[p_index].GetReference<Image>(p_name + " Slider"), 
                Value = PanelReferences.PanelElements[p_index].GetReference<TextMeshProUGUI>(p_name + " Value") };
        }

        private SliderUIExhaustibleParam CreateSliderExhaustibleParam(int p_index, string p_name)
        {
            // Only the widgets are set here; each caller assigns ExStat right after creating the
            // entry.
            return new SliderUIExhaustibleParam()
            {
                Slider = PanelReferences.PanelElements[p_index].GetReference<Image>(p_name + " Slider"),
                Value = PanelReferences.PanelElements[p_index].GetReference<TextMeshProUGUI>(p_name + " Value")
            };
        }

    }
}
