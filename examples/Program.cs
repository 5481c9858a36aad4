// The start: builds the host's scene, runs the project's installers, drives frames and prints the player's survival state.
using System;
using System.Linq;
using ElleLia.Core.Input.Logic;
using ElleLia.Core.UI.Data;
using ElleLia.VF.Survival.Logic;
using ElleLia.VF.Survival.Presentation;
using TMPro;
using UnityEngine;

namespace ElleLia.VF.Survival.Example
{
    public static class Program
    {
        public static void Main()
        {
            SurvivalHost l_host = new SurvivalHost();
            l_host.Start();
            SurvivalUIController l_panel = l_host.Ui.GetPanel<SurvivalUIController>();
            l_panel.ShowHidePanel(true);
            HostLoop.Frames(10, 0.1f);
            Print(l_host, l_panel, "Start");

            // 25 lies between the 10 and 30 that SurvivalHost gives starvation and hunger. 55 is
            // past the 50 of drunk and toxicated but under wasted's 80, and 90 is past dirty's 50.
            l_host.Stat(SurvivalHost.NUTRITION).SetValue(25f);
            l_host.Stat(SurvivalHost.INTOXICATION).SetValue(55f);
            l_host.Stat(SurvivalHost.DIRTINESS).SetValue(90f);
            HostLoop.Frames(10, 0.1f);
            Print(l_host, l_panel, "Hungry, drunk and dirty");

            l_host.PlayerInteraction.Interact(l_host.Bed.GetElement<IRestInteractableManager>(true), new RaycastHit());
            l_host.Scene.GetElement<IInputSceneManager>(true).UiInputLayout.Submit.Perform();
            HostLoop.Frames(200, 0.1f);
            Print(l_host, l_panel, "After 8 hours of rest");
        }

        private static void Print(SurvivalHost p_host, SurvivalUIController p_panel, string p_title)
        {
            Console.WriteLine($"== {p_title}");
            // Position i reads panel element i + 1, so element 0 is never read; the null keeps the
            // rest aligned, which puts Poison at element 6 and Intoxication at 7.
            string[] l_names = { "Health", "Rest", "Nutrition", "Hydration", null, "Poison", "Intoxication" };
            for (int i = 0; i < l_names.Length; i++)
            {
                if (l_names[i] == null)
                {
                    continue;
                }

                UiElement l_element = p_panel.PanelReferences.PanelElements[i + 1];
                // Each value is the text of the reference named after the stat plus " Value", such
                // as "Health Value"; -13 left-aligns the name in 13 columns.
                Console.WriteLine($"{l_names[i],-13} {l_element.GetReference<TextMeshProUGUI>(l_names[i] + " Value").text}");
            }

            // Each effect is named after the type that encloses its Data type; an empty list
            // prints none.
            string l_effects = string.Join(", ", p_host.Effects.GetEffects(p_host.Player).Select(x => x.Data.GetType().DeclaringType.Name));
            Console.WriteLine($"Effects       {(l_effects.Length == 0 ? "none" : l_effects)}");
            // The :0 format rounds the temperature to a whole number.
            Console.WriteLine($"Temperature   {p_host.Player.GetElement<ITemperatureObjectManager>(true).TemperatureStat.GetValue():0}");
        }
    }
}
