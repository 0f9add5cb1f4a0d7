/*
 * Feedback payload; its email and token getters read SessionData during serialization, not when
 * the object is built.
 */
using Newtonsoft.Json;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class FeedbackRequest
    {
        // sessiondata
        public string email
        {
            get { return SessionData.email; }
        }

        public string token
        {
            get { return SessionData.GetSessionToken(); }
        }

        // client
        public string feedbackType;
        public string writtenFeedback;
        public int feedbackRating;
    }
}
