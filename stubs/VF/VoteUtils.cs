// Working replacement helper for the game's permission delegates (ElleLia.VF): asks every subscriber.
using System;
using System.Linq;

namespace ElleLia.VF
{
    internal static class VoteUtils
    {
        public static bool AllTrue(Func<bool> p_question) => p_question == null || p_question.GetInvocationList().All(p_voter => ((Func<bool>)p_voter)());

        public static bool AnyTrue(Func<bool> p_question) => p_question != null && p_question.GetInvocationList().Any(p_voter => ((Func<bool>)p_voter)());
    }
}
