/*
 * Checks with xUnit the Cyro calls on the game's types: item, perk and trait queries on one hero
 * or the whole team, how resist changes fill an aura's three slots, the random draw's bounds, hand
 * reads that return a copy or an empty list, and the charges that SetAura gives.
 */
using System.Collections.Generic;
using Cyro;
using Xunit;
using static Enums.DamageType;

public class AtOCompatTests
{
    private static AtOManager Manager()
    {
        AtOManager m = new AtOManager();
        m.team["mage"] = new Hero { Items = { "staff", "ringrare" }, Perks = { "focus" }, Traits = { "arcane" } };
        m.team["knight"] = new Hero { Items = { "sword" } };
        return m;
    }

    private static string Slots(AuraCurseData ac) =>
        $"{ac.ResistModified} {ac.ResistModifiedValue} {ac.ResistModifiedPercentagePerStack}, {ac.ResistModified2} {ac.ResistModifiedValue2} {ac.ResistModifiedPercentagePerStack2}, {ac.ResistModified3} {ac.ResistModifiedValue3} {ac.ResistModifiedPercentagePerStack3}";

    private static Character WithHand(params string[] hand) => new Character
    {
        BattleCards = new BattleMatch.Deck { Cards = { [BattleMatch.DeckType.Hand] = new List<string>(hand) } }
    };

    [Fact]
    public void CharacterHaveAsksThatHeroOnly()
    {
        AtOManager m = Manager();
        Assert.True(m.CharacterHaveItem("mage", "staff") && m.CharacterHavePerk("mage", "focus") && m.CharacterHaveTrait("mage", "arcane"));
        Assert.False(m.CharacterHaveItem("knight", "staff") || m.CharacterHavePerk("knight", "focus") || m.CharacterHaveTrait("knight", "arcane"));
    }

    [Fact]
    public void TeamHaveAsksEveryHero()
    {
        AtOManager m = Manager();
        // With no slot given, the knight's sword in slot 0 is found, and ring in slot 1 matches
        // only because checkRareToo accepts the mage's ringrare.
        Assert.True(m.TeamHaveItem("sword") && m.TeamHaveItem("sword", 0) && m.TeamHaveItem("ring", 1, true));
        Assert.False(m.TeamHaveItem("sword", 1) || m.TeamHaveItem("ring"));
        Assert.True(m.TeamHavePerk("focus") && m.TeamHaveTrait("arcane"));
        Assert.False(m.TeamHavePerk("rage") || m.TeamHaveTrait("holy"));
    }

    [Fact]
    public void ModifyResistReusesTheTypesSlotElseClaimsAnEmptyOne()
    {
        AtOManager m = new AtOManager();
        AuraCurseData ac = new AuraCurseData { ResistModified2 = Fire, ResistModifiedValue2 = 5, ResistModifiedPercentagePerStack2 = 1 };
        // Fire already owns slot 2, so that slot is reused: the value becomes 7 while the
        // per-stack percentage sums 1 + 2 = 3, and slots 1 and 3 stay empty.
        m.GlobalAuraCurseModifyResist(ac, Fire, 7, 2);
        Assert.Equal("None 0 0, Fire 7 3, None 0 0", Slots(ac));
        m.GlobalAuraCurseModifyResist(ac, Cold, 1, 1);
        m.GlobalAuraCurseModifyResist(ac, Holy, 2, 2);
        // Cold and Holy took slots 1 and 3, so Blunt finds no free slot, and the same aura comes
        // back unchanged.
        Assert.Same(ac, m.GlobalAuraCurseModifyResist(ac, Blunt, 9, 9));
        Assert.Equal("Cold 1 1, Fire 7 3, Holy 2 2", Slots(ac));
    }

    [Fact]
    public void GetRandomIntRangeDrawsFromMinToBeforeMax()
    {
        // With min 3 and max 4 the only allowed draw is 3, which shows that max is excluded.
        Assert.Equal(3, new MatchManager().GetRandomIntRange(3, 4));
    }

    [Fact]
    public void GetHeroHandCopiesTheHandInOrder()
    {
        MatchManager m = new MatchManager { TeamHero = new List<Character> { WithHand("a"), WithHand("b", "c") } };
        // Clearing the returned list must leave the hero's own hand intact.
        m.GetHeroHand(1).Clear();
        Assert.Equal(new[] { "b", "c" }, m.GetHeroHand(1));
    }

    [Fact]
    public void GetHeroHandIsEmptyWithoutTeamHeroOrDeck()
    {
        MatchManager m = new MatchManager { TeamHero = new List<Character> { WithHand("a"), new Character() } };
        // Covers a null TeamHero, indexes -1 and 2 outside the two heroes, and a hero with no
        // deck.
        Assert.All(new[] { new MatchManager().GetHeroHand(0), m.GetHeroHand(-1), m.GetHeroHand(2), m.GetHeroHand(1) }, Assert.Empty);
    }

    [Fact]
    public void SetAuraGivesTheCharges()
    {
        Character c = new Character();
        AuraCurseData aura = new AuraCurseData();
        c.SetAura(c, aura, 3, false, Enums.CardClass.Mage, true, true);
        Assert.Equal(3, c.AuraCharges[aura]);
    }
}
