// Working replacement for the game's voice notification kinds (ElleLia.VF.Notification).
namespace ElleLia.VF.Notification.Data
{
    public enum VoiceNotificationType
    {
        SurvivalConditionHungry,
        Thirst,
        SurvivalConditionTired,
        SurvivalConditionPoisoned,
        Intoxication,
        Bleeding
    }
}
