// Stand-ins for the outside services behind the game's platform bridge (JCBridge): the store that
// sells "remove ads" (billing) and the sign-in and leaderboard service.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Platform
{
    /// <summary>The billing stand-in: it answers unpaid and restores nothing. Only a test's own call
    /// to AnswerPaidForTests makes it answer paid.</summary>
    public static class Store
    {
        static bool paid;
        public static void AnswerPaidForTests() => paid = true;

        public static bool Purchase(string product) { Engine.Report("store asked for " + product + ": " + (paid ? "paid" : "not paid")); return paid; }
        public static string[] Restore() { Engine.Report("store restored nothing"); return new string[0]; }
    }

    /// <summary>The leaderboard stand-in: keeps each board's submitted scores and shows them.</summary>
    public static class Leaderboards
    {
        static readonly SortedDictionary<int, List<long>> boards = new SortedDictionary<int, List<long>>();

        public static void Submit(int board, long score)
        {
            if (!boards.TryGetValue(board, out var list)) boards[board] = list = new List<long>();
            list.Add(score);
        }

        public static void Show() =>
            Engine.Report("leaderboards " + (boards.Count == 0 ? "(no scores)" :
                string.Join("; ", boards.Select(b => "board " + b.Key + ": best " + b.Value.Max() + " of " + b.Value.Count))));
    }
}
