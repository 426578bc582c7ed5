/*
 * Extension methods give AtOManager, MatchManager and Character shorthand calls that forward to
 * the manager's team, the match's Random object or the character's SetAuraCurse. Two methods do
 * their own work. GlobalAuraCurseModifyResist writes a damage type's resistance into one of three
 * resist slots on an aura/curse. GetHeroHand copies a hero's hand into a new list of strings.
 */
namespace Cyro
{
    internal static class AtOCompat
    {
        public static bool CharacterHaveItem(this AtOManager m, string subclassId, string itemId)
        {
            return m.team.CharacterHaveItem(subclassId, itemId);
        }

        public static bool CharacterHavePerk(this AtOManager m, string subclassId, string perkId)
        {
            return m.team.CharacterHavePerk(subclassId, perkId);
        }

        public static bool CharacterHaveTrait(this AtOManager m, string subclassId, string traitId)
        {
            return m.team.CharacterHaveTrait(subclassId, traitId);
        }

        public static bool TeamHaveItem(this AtOManager m, string itemId, int slot = -1, bool checkRareToo = false)
        {
            return m.team.TeamHaveItem(itemId, slot, checkRareToo);
        }

        public static bool TeamHavePerk(this AtOManager m, string perkId)
        {
            return m.team.TeamHavePerk(perkId);
        }

        public static bool TeamHaveTrait(this AtOManager m, string traitId)
        {
            return m.team.TeamHaveTrait(traitId);
        }

        /// <summary>
        /// A slot that already holds dt is reused before any empty slot is taken, so the same
        /// damage type never fills two slots. For example, with ResistModified = Fire and the other
        /// two slots None, passing Cold, 10 and 0.5 skips the first three checks and the Fire slot.
        /// Slot 2 then becomes Cold with value 10 and per-stack 0.5 added. If all three slots hold
        /// other types, ac comes back unchanged.
        /// </summary>
        public static AuraCurseData GlobalAuraCurseModifyResist(this AtOManager m, AuraCurseData ac, Enums.DamageType dt, int value, float perStack)
        {
            if (ac.ResistModified == dt)
            {
                // The flat value replaces the old one, but the per-stack percentage adds to it, so
                // repeated calls stack only the percentage.
                ac.ResistModifiedValue = value;
                ac.ResistModifiedPercentagePerStack += perStack;
            }
            else if (ac.ResistModified2 == dt)
            {
                ac.ResistModifiedValue2 = value;
                ac.ResistModifiedPercentagePerStack2 += perStack;
            }
            else if (ac.ResistModified3 == dt)
            {
                ac.ResistModifiedValue3 = value;
                ac.ResistModifiedPercentagePerStack3 += perStack;
            }
            else if (ac.ResistModified == Enums.DamageType.None)
            {
                ac.ResistModified = dt;
                ac.ResistModifiedValue = value;
                ac.ResistModifiedPercentagePerStack += perStack;
            }
            else if (ac.ResistModified2 == Enums.DamageType.None)
            {
                ac.ResistModified2 = dt;
                ac.ResistModifiedValue2 = value;
                ac.ResistModifiedPercentagePerStack2 += perStack;
            }
            else if (ac.ResistModified3 == Enums.DamageType.None)
            {
                ac.ResistModified3 = dt;
                ac.ResistModifiedValue3 = value;
                ac.ResistModifiedPercentagePerStack3 += perStack;
            }
            return ac;
        }

        public static int GetRandomIntRange(this MatchManager m, int min, int max, string type = "default", string seed = "")
        {
            return m.Random.GetRandomIntRange(min, max, type, seed);
        }

        public static System.Collections.Generic.List<string> GetHeroHand(this MatchManager m, int hero)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            // A missing team or an out-of-range hero index gives an empty list rather than an
            // exception.
            if (m.GetTeamHero() == null || hero < 0 || hero >= m.GetTeamHero().Count)
            {
                return list;
            }
            BattleMatch.Deck deck = m.GetTeamHero()[hero].BattleCards;
            if (deck == null)
            {
                return list;
            }
            int count = deck.Count(BattleMatch.DeckType.Hand);
            // The cards are read by position from 0 to count-1, so the list keeps the hand's
            // order.
            for (int i = 0; i < count; i++)
            {
                list.Add(deck.GetCardAt(i, BattleMatch.DeckType.Hand));
            }
            return list;
        }

        public static void SetAura(this Character c, Character caster, AuraCurseData data, int charges, bool fromTrait, Enums.CardClass cc, bool useMods, bool preventable)
        {
            c.SetAuraCurse(caster, data, charges, fromTrait, cc, useMods, preventable);
        }
    }
}
