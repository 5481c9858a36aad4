// The host's part: the player's framework and feature managers that the game's own installers add (statistics, target, interaction, movement...).
using ElleLia.Core.Architecture.Logic;
using ElleLia.Core.Statistics.Data;
using ElleLia.Core.Statistics.Logic;
using ElleLia.VF.Combat.Logic;
using ElleLia.VF.Crafting.Logic;
using ElleLia.VF.Interaction.Logic;
using ElleLia.VF.Items.Inventory.Logic;
using ElleLia.VF.Movement.Logic;
using ElleLia.Core.Architecture.Data;

namespace ElleLia.VF.Survival.Example
{
    public class PlayerFrameworkInstaller : ObjectContainerInstaller
    {
        public override void Install()
        {
            // Ids are SurvivalHost constants, which SurvivalHost.Stat uses to fetch these
            // statistics from the player. Health regeneration and temperature are plain Statistic
            // objects given 1 and 0. Bleeding uses a different ExhaustibleStatistic overload,
            // given 0, 1 and 0 and no rate. The rest go through Stat: Intoxication and Poison
            // start at 0 with a negative rate, and Dirtiness starts at 0 with a positive one.
            new StatisticsObjectManager(Container,
                Stat(SurvivalHost.HEALTH, "Health", 100f, 1f),
                new Statistic(new UintID(SurvivalHost.HEALTH_REGEN), 1f),
                Stat(SurvivalHost.NUTRITION, "Nutrition", 100f, -0.05f),
                Stat(SurvivalHost.HYDRATION, "Hydration", 100f, -0.02f),
                Stat(SurvivalHost.REST, "Rest", 100f, -0.01f),
                new Statistic(new UintID(SurvivalHost.TEMPERATURE), 0f),
                Stat(SurvivalHost.INTOXICATION, "Intoxication", 0f, -0.5f),
                Stat(SurvivalHost.POISON, "Poison", 0f, -0.5f),
                Stat(SurvivalHost.DIRTINESS, "Dirtiness", 0f, 0.01f),
                new ExhaustibleStatistic(SurvivalHost.StatDefinition(SurvivalHost.BLEEDING, "Bleeding"), 0f, 1f, 0f));
            // None of these objects is kept here; SurvivalHost later reaches the player's managers
            // through Player.GetElement, as for IInteractionPlayerManager and
            // IStatisticsObjectManager.
            new Target(Container);
            new TargetPlayerManager(Container);
            new InteractionPlayerManager(Container);
            new FocusModePlayerManager(Container);
            new MovementPlayerManager(Container);
            new CraftingObjectManager(Container);
            new ItemUsageObjectManager(Container);
        }

        /// <summary>
        /// Every stat made here gets the range 0 to 100 and the fixed 1f before its own rate.
        /// </summary>
        private static ExhaustibleStatistic Stat(uint p_id, string p_name, float p_value, float p_regenerationPerSecond)
        {
            return new ExhaustibleStatistic(SurvivalHost.StatDefinition(p_id, p_name), 0f, 100f, p_value, 1f, p_regenerationPerSecond);
        }
    }
}
