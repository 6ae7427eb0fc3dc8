/*
 * Groups related event types as nested classes under one container class, which itself holds no
 * state. The nested classes report a version value, a whole-second warmup duration, and the start,
 * success or failure of loading a named pack; only the success event pairs the pack name with a
 * timing. None of the constructors validates its arguments.
 */
using System;
using SplitTesting;

namespace Analytics.Events.FVC.SplitTests
{
    public class FvcInApp
    {
        public class InternetExplorerVersionEvent : IEvent
        {
            /// <summary>
            /// A Version is a reference type, so null is stored as is.
            /// </summary>
            public InternetExplorerVersionEvent(Version version)
            {
                Version = version;
            }

            public Version Version { get; }
        }

        public class WarmupFinishedEvent : IEvent
        {
            /// <summary>
            /// Time is an int count of seconds, so sub-second precision is lost.
            /// </summary>
            public WarmupFinishedEvent(int loadingTimeInSeconds)
            {
                LoadingTimeInSeconds = loadingTimeInSeconds;
            }

            public int LoadingTimeInSeconds { get; }
        }

        public class StartLoadingEvent : IEvent
        {
            public StartLoadingEvent(string packName)
            {
                PackName = packName;
            }

            public string PackName { get; }
        }

        public class SuccessLoadingEvent : IEvent
        {
            public SuccessLoadingEvent(string packName, int loadingTimeInSeconds)
            {
                PackName = packName;
                LoadingTimeInSeconds = loadingTimeInSeconds;
            }

            public string PackName { get; }

            public int LoadingTimeInSeconds { get; }
        }

        /// <summary>
        /// Unlike SuccessLoadingEvent, a failure carries only the pack name, no timing.
        /// </summary>
        public class FailureLoadingEvent : IEvent
        {
            public FailureLoadingEvent(string packName)
            {
                PackName = packName;
            }

            public string PackName { get; }
        }
    }
}
