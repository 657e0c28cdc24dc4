/*
 * Builds a lookup from lowercase color names to the matching System.Drawing brush and color. The
 * constructor fills two parallel static lists in the same order and pairs entry k of each into a
 * record. It then shuffles the records and inserts each into a 26-way letter tree under the static
 * cRoot, leaving the record list empty. Search walks that tree one letter per level, and fromColor
 * turns a Color into its name and searches with it. Lookups can only find something after an
 * instance has been constructed, because the root starts with no branches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

// A class which stores the 136 brushes and lets you search for them, returning the corresponding color
//
public class cBrushes
{
    static public cBrushes instance; // a Singleton.  Only have one instance of this class, ever

    // Fields
    static public List<Brush> lstBrushes = new List<Brush>();
    /// <summary>
    /// Must hold its colors in the same order as lstBrushes, because buildAlphaTree pairs the two
    /// lists by position: lstColors[k] goes with lstBrushes[k].
    /// </summary>
    static public List<Color> lstColors = new List<Color>();
    /// <summary>
    /// Staging list for the records. buildAlphaTree fills it, shuffles it and then drains it into
    /// the tree, so it is empty once the constructor returns.
    /// </summary>
    static public List<classRec_AlphaTree> lstColorBrushes = new List<classRec_AlphaTree>();

    // we want to clean up the second "toString" which is
    //      ...    "Color [MistyRose]"
    static string strCleaner = "Color [";

    // Constructor
    public cBrushes()
    {
        // The lists and cRoot are static and so are shared by every instance; each construction
        // appends another 136 entries to each list.
        instance = this;

        // fill the original list with 136 brushes
        lstBrushes.Add(Brushes.AliceBlue);          // 0
        // The position of each Add is the brush's index, and it must match the position of the
        // same color in lstColors below.
        lstBrushes.Add(Brushes.AntiqueWhite);
        lstBrushes.Add(Brushes.Aqua);
        lstBrushes.Add(Brushes.Aquamarine);
        lstBrushes.Add(Brushes.Azure);              // 4

        lstBrushes.Add(Brushes.Beige);
        lstBrushes.Add(Brushes.Bisque);
        lstBrushes.Add(Brushes.Black);
        lstBrushes.Add(Brushes.BlanchedAlmond);
        lstBrushes.Add(Brushes.Blue);               // 9

        lstBrushes.Add(Brushes.BlueViolet);         // 10
        lstBrushes.Add(Brushes.Brown);
        lstBrushes.Add(Brushes.BurlyWood);
        lstBrushes.Add(Brushes.CadetBlue);
        lstBrushes.Add(Brushes.Chartreuse);         // 14

        lstBrushes.Add(Brushes.Chocolate);
        lstBrushes.Add(Brushes.Coral);
        lstBrushes.Add(Brushes.CornflowerBlue);
        lstBrushes.Add(Brushes.Cornsilk);
        lstBrushes.Add(Brushes.Crimson);            // 19

        lstBrushes.Add(Brushes.Cyan);               // 20
        lstBrushes.Add(Brushes.DarkBlue);           // 21
        lstBrushes.Add(Brushes.DarkCyan);
        lstBrushes.Add(Brushes.DarkGoldenrod);
        lstBrushes.Add(Brushes.DarkGray);

        lstBrushes.Add(Brushes.DarkGreen);          // 25
        lstBrushes.Add(Brushes.DarkOliveGreen);
        lstBrushes.Add(Brushes.DarkOrange);
        lstBrushes.Add(Brushes.DarkOrchid);
        lstBrushes.Add(Brushes.DarkRed);

        lstBrushes.Add(Brushes.DarkSalmon);      // 30
        lstBrushes.Add(Brushes.DarkSeaGreen);
        lstBrushes.Add(Brushes.DarkSlateBlue);
        lstBrushes.Add(Brushes.DarkSlateGray);
        lstBrushes.Add(Brushes.DarkTurquoise);

        lstBrushes.Add(Brushes.DarkViolet);      // 35
        lstBrushes.Add(Brushes.DeepPink);
        lstBrushes.Add(Brushes.DeepSkyBlue);
        lstBrushes.Add(Brushes.DimGray);
        lstBrushes.Add(Brushes.DodgerBlue);

        lstBrushes.Add(Brushes.Firebrick);       // 40
        lstBrushes.Add(Brushes.ForestGreen);
        lstBrushes.Add(Brushes.Fuchsia);
        lstBrushes.Add(Brushes.Gainsboro);
        lstBrushes.Add(Brushes.GhostWhite);

        lstBrushes.Add(Brushes.Gold);            // 45
        lstBrushes.Add(Brushes.Goldenrod);
        lstBrushes.Add(Brushes.Gray);
        lstBrushes.Add(Brushes.Green);
        lstBrushes.Add(Brushes.GreenYellow);

        lstBrushes.Add(Brushes.Honeydew);        // 50
        lstBrushes.Add(Brushes.HotPink);
        lstBrushes.Add(Brushes.IndianRed);
        lstBrushes.Add(Brushes.Indigo);
        lstBrushes.Add(Brushes.Ivory);

        lstBrushes.Add(Brushes.Khaki);           // 55
        lstBrushes.Add(Brushes.Lavender);
        lstBrushes.Add(Brushes.LavenderBlush);
        lstBrushes.Add(Brushes.LawnGreen);
        lstBrushes.Add(Brushes.LemonChiffon);

        lstBrushes.Add(Brushes.LightBlue);       // 60
        lstBrushes.Add(Brushes.LightCoral);
        lstBrushes.Add(Brushes.LightCyan);
        lstBrushes.Add(Brushes.LightGoldenrodYellow);
        lstBrushes.Add(Brushes.LightGray);

        lstBrushes.Add(Brushes.LightGreen);      // 65
        lstBrushes.Add(Brushes.LightSeaGreen);
        lstBrushes.Add(Brushes.LightSkyBlue);
        lstBrushes.Add(Brushes.LightSlateGray);
        lstBrushes.Add(Brushes.LightSteelBlue);

        lstBrushes.Add(Brushes.LightYellow);     // 70
        lstBrushes.Add(Brushes.Lime);
        lstBrushes.Add(Brushes.LimeGreen);
        lstBrushes.Add(Brushes.Linen);           // 73

        lstBrushes.Add(Brushes.Magenta);         // 74
        lstBrushes.Add(Brushes.Maroon);
        lstBrushes.Add(Brushes.MediumAquamarine);
        lstBrushes.Add(Brushes.MediumBlue);
        lstBrushes.Add(Brushes.MediumOrchid);

        lstBrushes.Add(Brushes.MediumPurple);     // 79
        lstBrushes.Add(Brushes.MediumSeaGreen);
        lstBrushes.Add(Brushes.MediumSlateBlue);
        lstBrushes.Add(Brushes.MediumSpringGreen);
        lstBrushes.Add(Brushes.MediumTurquoise);

        lstBrushes.Add(Brushes.MediumVioletRed);  // 84
        lstBrushes.Add(Brushes.MidnightBlue);
        lstBrushes.Add(Brushes.MintCream);
        lstBrushes.Add(Brushes.MistyRose);
        lstBrushes.Add(Brushes.Moccasin);

        lstBrushes.Add(Brushes.NavajoWhite);        // 89
        lstBrushes.Add(Brushes.Navy);
        lstBrushes.Add(Brushes.OldLace);
        lstBrushes.Add(Brushes.Olive);
        lstBrushes.Add(Brushes.OliveDrab);

        lstBrushes.Add(Brushes.Orange);            // 94
        lstBrushes.Add(Brushes.OrangeRed);          // 95
        lstBrushes.Add(Brushes.Orchid);
        lstBrushes.Add(Brushes.PaleGoldenrod);
        lstBrushes.Add(Brushes.PaleGreen);

        lstBrushes.Add(Brushes.PaleTurquoise);
        lstBrushes.Add(Brushes.PaleVioletRed);     // 100
        lstBrushes.Add(Brushes.PapayaWhip);
        lstBrushes.Add(Brushes.PeachPuff);
        lstBrushes.Add(Brushes.Peru);
        lstBrushes.Add(Brushes.Pink);       // 104

        lstBrushes.Add(Brushes.Plum);           // 105
        lstBrushes.Add(Brushes.PowderBlue);
        lstBrushes.Add(Brushes.Purple);
        lstBrushes.Add(Brushes.Red);
        lstBrushes.Add(Brushes.RosyBrown);        // 109

        lstBrushes.Add(Brushes.RoyalBlue);     // 110
        lstBrushes.Add(Brushes.SaddleBrown);
        lstBrushes.Add(Brushes.Salmon);
        lstBrushes.Add(Brushes.SandyBrown);
        lstBrushes.Add(Brushes.SeaGreen);        // 114

        lstBrushes.Add(Brushes.SeaShell);        // 115
        lstBrushes.Add(Brushes.Sienna);           // 116
        lstBrushes.Add(Brushes.Silver);
        lstBrushes.Add(Brushes.SkyBlue);
        lstBrushes.Add(Brushes.SlateBlue);        // 119

        lstBrushes.Add(Brushes.SlateGray);           // 120
        lstBrushes.Add(Brushes.Snow);           // 121
        lstBrushes.Add(Brushes.SpringGreen);
        lstBrushes.Add(Brushes.SteelBlue);         // 123

        lstBrushes.Add(Brushes.Tan);           // 124
        lstBrushes.Add(Brushes.Teal);
        lstBrushes.Add(Brushes.Thistle);
        lstBrushes.Add(Brushes.Tomato);         // 127

        // Transparent is an ordinary named entry here, so Search("transparent") finds it like any
        // other name.
        lstBrushes.Add(Brushes.Transparent);      // 128
        lstBrushes.Add(Brushes.Turquoise);        // 129
        lstBrushes.Add(Brushes.Violet);         // 130

        lstBrushes.Add(Brushes.Wheat);        // 131
        lstBrushes.Add(Brushes.White);        // 132
        lstBrushes.Add(Brushes.WhiteSmoke);        // 133

        lstBrushes.Add(Brushes.Yellow);        // 134
        lstBrushes.Add(Brushes.YellowGreen);        // 135


        // Same 136 colors in the same alphabetical order as the brushes above. Adding or removing
        // one in only one list shifts every later pairing, and brushes would then be filed under
        // the wrong names.
        lstColors.Add(Color.AliceBlue);
        lstColors.Add(Color.AntiqueWhite);
        lstColors.Add(Color.Aqua);
        lstColors.Add(Color.Aquamarine);
        lstColors.Add(Color.Azure);
        lstColors.Add(Color.Beige);
        lstColors.Add(Color.Bisque);
        lstColors.Add(Color.Black);
        lstColors.Add(Color.BlanchedAlmond);
        lstColors.Add(Color.Blue);
        lstColors.Add(Color.BlueViolet);
        lstColors.Add(Color.Brown);
        lstColors.Add(Color.BurlyWood);
        lstColors.Add(Color.CadetBlue);
        lstColors.Add(Color.Chartreuse);
        lstColors.Add(Color.Chocolate);
        lstColors.Add(Color.Coral);
        lstColors.Add(Color.CornflowerBlue);
        lstColors.Add(Color.Cornsilk);
        lstColors.Add(Color.Crimson);
        lstColors.Add(Color.Cyan);
        lstColors.Add(Color.DarkBlue);
        lstColors.Add(Color.DarkCyan);
        lstColors.Add(Color.DarkGoldenrod);
        lstColors.Add(Color.DarkGray);
        lstColors.Add(Color.DarkGreen);
        lstColors.Add(Color.DarkOliveGreen);
        lstColors.Add(Color.DarkOrange);
        lstColors.Add(Color.DarkOrchid);
        lstColors.Add(Color.DarkRed);
        lstColors.Add(Color.DarkSalmon);
        lstColors.Add(Color.DarkSeaGreen);
        lstColors.Add(Color.DarkSlateBlue);
        lstColors.Add(Color.DarkSlateGray);
        lstColors.Add(Color.DarkTurquoise);
        lstColors.Add(Color.DarkViolet);
        lstColors.Add(Color.DeepPink);
        lstColors.Add(Color.DeepSkyBlue);
        lstColors.Add(Color.DimGray);
        lstColors.Add(Color.DodgerBlue);
        lstColors.Add(Color.Firebrick);
        lstColors.Add(Color.ForestGreen);
        lstColors.Add(Color.Fuchsia);
        lstColors.Add(Color.Gainsboro);
        lstColors.Add(Color.GhostWhite);
        lstColors.Add(Color.Gold);
        lstColors.Add(Color.Goldenrod);
        lstColors.Add(Color.Gray);
        lstColors.Add(Color.Green);
        lstColors.Add(Color.GreenYellow);
        lstColors.Add(Color.Honeydew);
        lstColors.Add(Color.HotPink);
        lstColors.Add(Color.IndianRed);
        lstColors.Add(Color.Indigo);
        lstColors.Add(Color.Ivory);
        lstColors.Add(Color.Khaki);
        lstColors.Add(Color.Lavender);
        lstColors.Add(Color.LavenderBlush);
        lstColors.Add(Color.LawnGreen);
        lstColors.Add(Color.LemonChiffon);
        lstColors.Add(Color.LightBlue);
        lstColors.Add(Color.LightCoral);
        lstColors.Add(Color.LightCyan);
        lstColors.Add(Color.LightGoldenrodYellow);
        lstColors.Add(Color.LightGray);
        lstColors.Add(Color.LightGreen);
        lstColors.Add(Color.LightSeaGreen);
        lstColors.Add(Color.LightSkyBlue);
        lstColors.Add(Color.LightSlateGray);
        lstColors.Add(Color.LightSteelBlue);
        lstColors.Add(Color.LightYellow);
        lstColors.Add(Color.Lime);
        lstColors.Add(Color.LimeGreen);
        lstColors.Add(Color.Linen);
        lstColors.Add(Color.Magenta);
        lstColors.Add(Color.Maroon);
        lstColors.Add(Color.MediumAquamarine);
        lstColors.Add(Color.MediumBlue);
        lstColors.Add(Color.MediumOrchid);
        lstColors.Add(Color.MediumPurple);
        lstColors.Add(Color.MediumSeaGreen);
        lstColors.Add(Color.MediumSlateBlue);
        lstColors.Add(Color.MediumSpringGreen);
        lstColors.Add(Color.MediumTurquoise);
        lstColors.Add(Color.MediumVioletRed);
        lstColors.Add(Color.MidnightBlue);
        lstColors.Add(Color.MintCream);
        lstColors.Add(Color.MistyRose);
        lstColors.Add(Color.Moccasin);
        lstColors.Add(Color.NavajoWhite);
        lstColors.Add(Color.Navy);
        lstColors.Add(Color.OldLace);
        lstColors.Add(Color.Olive);
        lstColors.Add(Color.OliveDrab);
        lstColors.Add(Color.Orange);
        lstColors.Add(Color.OrangeRed);
        lstColors.Add(Color.Orchid);
        lstColors.Add(Color.PaleGoldenrod);
        lstColors.Add(Color.PaleGreen);
        lstColors.Add(Color.PaleTurquoise);
        lstColors.Add(Color.PaleVioletRed);
        lstColors.Add(Color.PapayaWhip);
        lstColors.Add(Color.PeachPuff);
        lstColors.Add(Color.Peru);
        lstColors.Add(Color.Pink);
        lstColors.Add(Color.Plum);
        lstColors.Add(Color.PowderBlue);
        lstColors.Add(Color.Purple);
        lstColors.Add(Color.Red);
        lstColors.Add(Color.RosyBrown);
        lstColors.Add(Color.RoyalBlue);
        lstColors.Add(Color.SaddleBrown);
        lstColors.Add(Color.Salmon);
        lstColors.Add(Color.SandyBrown);
        lstColors.Add(Color.SeaGreen);
        lstColors.Add(Color.SeaShell);
        lstColors.Add(Color.Sienna);
        lstColors.Add(Color.Silver);
        lstColors.Add(Color.SkyBlue);
        lstColors.Add(Color.SlateBlue);
        lstColors.Add(Color.SlateGray);
        lstColors.Add(Color.Snow);
        lstColors.Add(Color.SpringGreen);
        lstColors.Add(Color.SteelBlue);
        lstColors.Add(Color.Tan);
        lstColors.Add(Color.Teal);
        lstColors.Add(Color.Thistle);
        lstColors.Add(Color.Tomato);
        lstColors.Add(Color.Transparent);
        lstColors.Add(Color.Turquoise);
        lstColors.Add(Color.Violet);
        lstColors.Add(Color.Wheat);
        lstColors.Add(Color.White);
        lstColors.Add(Color.WhiteSmoke);
        lstColors.Add(Color.Yellow);
        lstColors.Add(Color.YellowGreen);

        // after calling this function, you can look up a brush by its color name, such as
        //      Brush myBrush = cBrushes.Search("colorName").brush
        buildAlphaTree();

        return;
    }
    /// <summary>
    /// Works in three passes: it pairs the lists into records, shuffles them, then moves each
    /// record from the list into the tree.
    /// </summary>
    private void buildAlphaTree()
    {
        int randomIndex1, randomIndex2;
        classRec_AlphaTree tempRec;

        // build the list
        for (int k = 0; k < lstBrushes.Count; k++)
        {
            // The record gets index k, its position in both source lists, and derives its name
            // from the color alone, never from the brush.
            classRec_AlphaTree cInfo_new = new classRec_AlphaTree(lstColors[k], lstBrushes[k], k);
            lstColorBrushes.Add(cInfo_new);
        }
        // note .ToString has "Color [AliceBlue]" in there

        // shuffle (to test the alphatree because it is order specific)
        for (int k = 0; k < 8 * lstBrushes.Count; k++)
        {
            // Redraws until the two indices differ, so every pass swaps two distinct records; with
            // 136 entries, 8 * 136 = 1088 swaps are made.
            do
            {
                randomIndex1 = rndInt(lstBrushes.Count);
                randomIndex2 = rndInt(lstBrushes.Count);
            }
            while (randomIndex1 == randomIndex2);

            // swap the two randomly chosen entries
            tempRec = lstColorBrushes[randomIndex1];
            lstColorBrushes[randomIndex1] = lstColorBrushes[randomIndex2];
            lstColorBrushes[randomIndex2] = tempRec;
        }

        // now insert each one into the tree, for fast lookup
        while (lstColorBrushes.Count > 0)
        {
            classRec_AlphaTree tmp = lstColorBrushes[0];
            // Remove matches by reference, and the record at position 0 is the first match, so
            // this takes exactly the head; the loop ends with the list empty.
            lstColorBrushes.Remove(lstColorBrushes[0]);
            // Insertion order does not change the final tree, because each record's node is fixed
            // by its spelling; order only decides which record wins if two names ever landed on
            // the same node.
            AlphaTree_Insert(ref tmp, ref cRoot);
        }

        // done inserting

        return;
    }
    /// <summary>
    /// Pairs one color with its brush and keeps two copies of the lowercase name. name stays
    /// intact, while pathname is used up letter by letter during insertion and is empty afterwards.
    /// </summary>
    public class classRec_AlphaTree // fixes the problem of the redundant "Color Aquamarine" when we find it by accident in the tree
    {
        public string pathname; // add chars until empty to identify spot on the tree
        public string name;     // name of the Color
        public int index;       // index into where the Brush came from, when the LUT was made
        public Color color;
        public Brush brush;
        /// <summary>
        /// Expects a named color, because the name is cut from ToString text of the form "Color
        /// [Name]".
        /// </summary>
        public classRec_AlphaTree(System.Drawing.Color color_, Brush brush_, int index)
        {
            color = color_;
            brush = brush_;
            this.index = index;
            // Worked example: Color.MistyRose.ToString() is "Color [MistyRose]". Skipping the
            // seven characters of strCleaner leaves "MistyRose]", lowering gives "mistyrose]", and
            // dropping the bracket gives "mistyrose".
            name = color.ToString().Substring(strCleaner.Length).ToLower();
            name = name.Substring(0, name.Length - 1); // lop off final ]
            pathname = name;
        }
    }
    public class classNode_AlphaTree // self-referential
    {
        public classRec_AlphaTree data;
        /// <summary>
        /// One slot per letter a to z; a slot stays null until some name passes through that letter
        /// at this depth.
        /// </summary>
        public classNode_AlphaTree[] branches = new classNode_AlphaTree[26];
    }
    /// <summary>
    /// Shared root of the tree. It holds no record itself, since every stored name has at least one
    /// letter.
    /// </summary>
    static classNode_AlphaTree cRoot = new classNode_AlphaTree();
    /// <summary>
    /// Takes the leading letter off the record's pathname at each level, creates the child for that
    /// letter if needed, and stores the record at the node reached when pathname is empty. A name
    /// that is a prefix of another, such as "blue" inside "blueviolet", ends on an interior node
    /// that also has children. bInd is not range-checked here, so the name must consist only of
    /// lowercase a to z.
    /// </summary>
    private void AlphaTree_Insert(ref classRec_AlphaTree cRec_New, ref classNode_AlphaTree cNode)
    {
        // Each recursive call removes one character, so the record lands as many levels below the
        // root as its name has letters; "tan" stops three levels down.
        if (cRec_New.pathname.Length > 0)
        {
            Char nextChar = cRec_New.pathname[0];
            cRec_New.pathname = cRec_New.pathname.Substring(1); // lop off first char
            // Maps 'a' to 0 and 'z' to 25; for example 'm' (109) gives 12.
            int bInd = nextChar - 97; // ctoi('a')=97

            if (cNode.branches[bInd] == null)
            {
                classNode_AlphaTree newNode = new classNode_AlphaTree();
                cNode.branches[bInd] = newNode;
            }
            // onward down the chain
            AlphaTree_Insert(ref cRec_New, ref cNode.branches[bInd]);
        }
        else
        {
            // If a second record reaches an already filled node, the message box is shown and the
            // new record then replaces the old one.
            if (cNode.data != null)
                MessageBox.Show("ERROR : two entries in the same leaf no two colors are spelled exactly the same! ");
            cNode.data = cRec_New;
        }
        return;
    }
    /// <summary>
    /// Case-insensitive exact-name lookup. It returns null when the name is absent, is only a
    /// prefix of a stored name, or contains a character outside a to z. name must not be null,
    /// since ToLower is called on it.
    /// </summary>
    public static classRec_AlphaTree Search(String name)
    {
        return AlphaTree_Search(name.ToLower(), ref cRoot);
    }
    private static classRec_AlphaTree AlphaTree_Search(String name, ref classNode_AlphaTree cNode)
    {
        // Once the whole name is used up, the current node's record is the answer; that record is
        // null if the name only runs through this node on the way to longer names.
        if (name.Length == 0)
            return cNode.data;
        else
        {
            Char nextChar = name[0];
            int bInd = nextChar - 97; // ctoi('a')=97

            // The range test turns characters such as spaces, digits or '=' into a not-found
            // result, because their offset from 'a' falls outside 0 to 25; without it they would
            // cause an index error.
            if (bInd >= 0 && bInd < cNode.branches.Length && cNode.branches[bInd] != null)
                return AlphaTree_Search(name.Substring(1), ref cNode.branches[bInd]);
            else
                return null; // not found
        }
    }
    private Random rnd = new Random();
    /// <summary>
    /// Returns a value from 0 to intMax - 1. For example, with intMax 136 and NextDouble 0.75, 0.75
    /// * 136 * 2 = 204, and 204 % 136 = 68.
    /// </summary>
    private int rndInt(int intMax)
    {
        return (int)Math.Floor((rnd.NextDouble() * intMax * 2) % intMax);
    }
    public static Brush fromColor(System.Drawing.Color clr)
    {
        // Same stripping as the record constructor, done after lowercasing: Color.Navy gives
        // "color [navy]" and then "navy". A color whose text carries no plain name, such as one
        // built from ARGB values, yields characters outside a to z and finds nothing.
        String colorName = clr.ToString().ToLower().Substring(strCleaner.Length);
        colorName = colorName.Substring(0, colorName.Length - 1);  // remove last ]
        // The null-conditional gives null instead of throwing when the search finds no record.
        return Search(colorName)?.brush;
    }
}
