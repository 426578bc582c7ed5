// Stand-in for the game's own types that src/ calls: the game is the host and is not rebuilt.
// A real build compiles against the game's assembly instead of this file.
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Imitates the host game's types so the mod code compiles: a team of heroes keyed by subclass id
/// with item, perk and trait lookups, a match holding heroes and a random source, and characters
/// whose aura charges just add up per aura, with seed, caster and flag arguments ignored.
/// </summary>
public static class Enums
{
    public enum DamageType { None, Blunt, Fire, Cold, Holy }
    public enum CardClass { None, Mage }
}

public class AuraCurseData
{
    public Enums.DamageType ResistModified, ResistModified2, ResistModified3;
    public int ResistModifiedValue, ResistModifiedValue2, ResistModifiedValue3;
    public float ResistModifiedPercentagePerStack, ResistModifiedPercentagePerStack2, ResistModifiedPercentagePerStack3;
}

/// <summary>One hero's items by slot, perks and traits.</summary>
public class Hero
{
    public List<string> Items = new List<string>(), Perks = new List<string>(), Traits = new List<string>();
}

/// <summary>The heroes of a run, keyed by subclass id.</summary>
public class Team : Dictionary<string, Hero>
{
    public bool CharacterHaveItem(string subclassId, string itemId) => TryGetValue(subclassId, out Hero hero) && hero.Items.Contains(itemId);

    public bool CharacterHavePerk(string subclassId, string perkId) => TryGetValue(subclassId, out Hero hero) && hero.Perks.Contains(perkId);

    public bool CharacterHaveTrait(string subclassId, string traitId) => TryGetValue(subclassId, out Hero hero) && hero.Traits.Contains(traitId);

    /// <summary>Slot -1 is any slot; checkRareToo also matches itemId + "rare".</summary>
    public bool TeamHaveItem(string itemId, int slot, bool checkRareToo) => Values.Any(hero => hero.Items
        .Where((id, i) => slot == -1 || i == slot).Any(id => id == itemId || (checkRareToo && id == itemId + "rare")));

    public bool TeamHavePerk(string perkId) => Values.Any(hero => hero.Perks.Contains(perkId));

    public bool TeamHaveTrait(string traitId) => Values.Any(hero => hero.Traits.Contains(traitId));
}

public class AtOManager
{
    public Team team = new Team();
}

public class RandomSource
{
    private readonly System.Random random = new System.Random();

    public int GetRandomIntRange(int min, int max, string type, string seed) => random.Next(min, max);
}

public class MatchManager
{
    public RandomSource Random = new RandomSource();
    public List<Character> TeamHero;

    public List<Character> GetTeamHero() => TeamHero;
}

public class Character
{
    public BattleMatch.Deck BattleCards;
    public Dictionary<AuraCurseData, int> AuraCharges = new Dictionary<AuraCurseData, int>();

    public void SetAuraCurse(Character caster, AuraCurseData data, int charges, bool fromTrait, Enums.CardClass cc, bool useMods, bool preventable)
    {
        AuraCharges.TryGetValue(data, out int have);
        AuraCharges[data] = have + charges;
    }
}

public static class BattleMatch
{
    public enum DeckType { Draw, Hand }

    public class Deck
    {
        public Dictionary<DeckType, List<string>> Cards = new Dictionary<DeckType, List<string>>();

        public int Count(DeckType type) => Cards.TryGetValue(type, out List<string> cards) ? cards.Count : 0;

        public string GetCardAt(int index, DeckType type) => Cards[type][index];
    }
}
