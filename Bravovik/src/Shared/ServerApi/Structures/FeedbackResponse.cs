/*
 * Reply to feedback, holding either a feedbackStatus or an errorMessage.
 */
namespace Bravovik.Shared.ServerApi.Structures
{
    public class FeedbackResponse
    {
        public string errorMessage;
        public string feedbackStatus;
    }
}
