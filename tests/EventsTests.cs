/*
 * Checks analytics event types: the labels ToAnalyticsString gives to an added item's source and
 * type, how the two enums differ on values outside their members, and the value equality of a
 * wizard event.
 */
using System;
using Analytics.Events.FVC;
using Xunit;

public class EventsTests
{
    [Fact]
    public void ItemAddedEventGivesTheLabelsOfItsSourceAndType()
    {
        var item = new ItemAddedSuccessEvent("a.mp4", AddedItemSource.FileAssociation, AddedItemType.Dvd);
        Assert.Equal("From file association", item.Source.ToAnalyticsString());
        Assert.Equal("DVD", item.Type.ToAnalyticsString());
    }

    [Fact]
    public void UnknownSourceThrowsAndUnknownTypeIsUnknown()
    {
        // The value 99 is outside both enums. The source label is expected to throw while the type
        // label falls back to "Unknown", so the two extensions behave differently on bad input.
        Assert.Throws<ArgumentOutOfRangeException>(() => ((AddedItemSource)99).ToAnalyticsString());
        Assert.Equal("Unknown", ((AddedItemType)99).ToAnalyticsString());
    }

    [Fact]
    public void WizardEventEqualsOnlyItsOwnTypeWithTheSameSession()
    {
        var session = Guid.NewGuid();
        var wizardEvent = new SubtitlesPackShowWizardFromMenuEvent(session);
        Assert.Equal(new SubtitlesPackShowWizardFromMenuEvent(session), wizardEvent);
        Assert.Equal(new SubtitlesPackShowWizardFromMenuEvent(session).GetHashCode(), wizardEvent.GetHashCode());
        Assert.NotEqual(new SubtitlesPackShowWizardFromMenuEvent(Guid.NewGuid()), wizardEvent);
        // Another event type carrying the same session must not be equal, so equality depends on
        // the concrete type and not only on the session.
        Assert.False(wizardEvent.Equals(new SubtitlesPackShowWizardFromAdsEvent(session)));
    }
}
