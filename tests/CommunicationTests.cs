using System;
using CommonComponentsEC4.Configuration;
using Xunit;

// the settings tests share one user.config file: run the tests one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EC4.Tests
{
    public class CommunicationTests
    {
        [Fact]
        public void Settings_SaveMemberOnly_KeepsTheUpdateTime()
        {
            Settings settings = Settings.Instance();
            DateTime when = new DateTime(2026, 12, 18, 10, 30, 0);
            settings.UpdateLastTimeValue = when;
            settings.SaveMemberOnly(() => settings.UpdateLastTimeValue);
            Assert.Equal(when, new Settings().UpdateLastTimeValue);
        }
    }
}
