using System;

namespace Google.Analytics.Model
{
    /// <summary>
    /// The sign-in state of a user: the credentials and, once signed in, the token the feeds take.
    /// Serializable so that controls can keep it in view state.
    /// </summary>
    [Serializable]
    public struct AuthState
    {
        /// <summary>
        /// Gets or sets the e-mail address the user signs in with.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the password the user signs in with.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the token returned by the sign-in; empty until signed in.
        /// </summary>
        public string QueryAuthenticationToken { get; set; }
    }
}
