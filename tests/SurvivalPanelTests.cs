/*
 * Opens the survival stats panel and checks that each stat's value text and fill image follow stat
 * changes while the panel is shown, and stop updating once it is hidden.
 */
using ElleLia.Core.UI.Data;
using ElleLia.VF.Survival.Example;
using ElleLia.VF.Survival.Presentation;
using TMPro;
using UnityEngine.UI;
using Xunit;

namespace ElleLia.VF.Survival.Tests
{
    public class SurvivalPanelTests
    {
        [Fact]
        public void SurvivalPanel_ShowsValuesAndFillsAndFollowsChangesWhileShown()
        {
            SurvivalHost l_host = TestScene.Started();
            SurvivalUIController l_panel = l_host.Ui.GetPanel<SurvivalUIController>();
            // As used here, element 1 is health, 2 rest, 3 nutrition, 4 hydration, 6 poison and 7
            // intoxication; each text is found as "<name> Value" and each fill as "<name> Slider".
            string Text(int p_index, string p_name) => l_panel.PanelReferences.PanelElements[p_index].GetReference<TextMeshProUGUI>(p_name + " Value").text;
            float Fill(int p_index, string p_name) => l_panel.PanelReferences.PanelElements[p_index].GetReference<Image>(p_name + " Slider").fillAmount;
            l_host.Stat(SurvivalHost.POISON).SetValue(33.3f);

            l_panel.ShowHidePanel(true);
            Assert.Equal("100/100", Text(1, "Health"));
            Assert.Equal("33/100", Text(6, "Poison"));
            Assert.Equal(0.33f, Fill(6, "Poison"), 4);

            l_host.Stat(SurvivalHost.HEALTH).SetValue(55.5f);
            l_host.Stat(SurvivalHost.REST).SetValue(20.5f);
            l_host.Stat(SurvivalHost.NUTRITION).SetValue(42.7f);
            l_host.Stat(SurvivalHost.HYDRATION).SetValue(30.6f);
            l_host.Stat(SurvivalHost.INTOXICATION).SetValue(12.9f);
            // The expected texts differ in how fractions end up: 55.5 shows 56 and 30.6 shows 31,
            // while 20.5, 42.7 and 12.9 show 20, 42 and 12. The nutrition fill is 0.42 rather than
            // 0.427.
            Assert.Equal("56/100", Text(1, "Health"));
            Assert.Equal("20/100", Text(2, "Rest"));
            Assert.Equal("42/100", Text(3, "Nutrition"));
            Assert.Equal(0.42f, Fill(3, "Nutrition"), 4);
            Assert.Equal("31/100", Text(4, "Hydration"));
            Assert.Equal("12/100", Text(7, "Intoxication"));

            l_panel.ShowHidePanel(false);
            // While hidden, the panel keeps showing 42 after nutrition changes to 80.
            l_host.Stat(SurvivalHost.NUTRITION).SetValue(80f);
            Assert.Equal("42/100", Text(3, "Nutrition"));
        }
    }
}
