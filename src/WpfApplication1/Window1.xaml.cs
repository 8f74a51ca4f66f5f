/*
 * Gives the main window a data context whose LargeData property yields 500,000 objects, each with
 * a sequential Column1 and random integers in Column2 through Column100. The window constructor
 * loads its markup and then assigns a new MyDataContext, so the data is only built once something
 * reads the property. The first read of LargeData stores a deferred LINQ query rather than a built
 * list, so no object exists until the sequence is enumerated. Every enumeration runs the Select
 * again and produces fresh objects. The Random instance created on that first read is shared by
 * all later enumerations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace WpfApplication1
{
    public partial class Window1 : Window
    {
        /// <summary>
        /// Each window gets its own MyDataContext, so two windows never share the stored query or
        /// its Random.
        /// </summary>
        public Window1()
        {
            InitializeComponent();
            // Assigned after InitializeComponent so the elements created from markup already
            // exist. DataContext is inherited down the element tree, which gives those elements
            // this object as their binding source.
            this.DataContext = new MyDataContext();
        }
    }


    /// <summary>
    /// Holds one lazily created sequence. Nothing is generated at construction, so creating the
    /// object costs almost nothing.
    /// </summary>
    public class MyDataContext
    {
        /// <summary>
        /// Null until the first read of LargeData. After that it holds the query object, not the
        /// 500,000 items, so memory use depends on whether a consumer keeps what it enumerates.
        /// </summary>
        IEnumerable<MyObject> _largeData;

        /// <summary>
        /// Read-only, with no setter or change notification, so the returned reference never
        /// changes after the first get.
        /// </summary>
        public IEnumerable<MyObject> LargeData
        {
            get
            {
                // Only the first get builds the query, and later gets return the same reference.
                // Because the query is stored rather than its result, enumerating again still
                // re-creates every object and redraws columns 2 to 100. Column1 stays equal to the
                // item's index.
                if (_largeData == null)
                {
                    // Created once and captured by the lambda, so all enumerations draw from one
                    // generator whose state carries on. A second pass therefore yields different
                    // values from the first.
                    var rnd = new Random();
                    // Enumerable.Range(0, 500000) produces 0 through 499999, so Column1 runs from
                    // 0 to 499999. Next(int.MinValue, int.MaxValue) has an exclusive upper bound,
                    // so each random column lies in [-2147483648, 2147483646] and never equals
                    // int.MaxValue. The initializer calls Next 99 times per item in column order,
                    // which is 49,500,000 calls per full pass.
                    _largeData = Enumerable.Range(0, 500000).Select(i => new MyObject {
                        Column1 = i,
                        Column2 = rnd.Next(int.MinValue, int.MaxValue),
                        Column3 = rnd.Next(int.MinValue, int.MaxValue),
                        Column4 = rnd.Next(int.MinValue, int.MaxValue),
                        Column5 = rnd.Next(int.MinValue, int.MaxValue),
                        Column6 = rnd.Next(int.MinValue, int.MaxValue),
                        Column7 = rnd.Next(int.MinValue, int.MaxValue),
                        Column8 = rnd.Next(int.MinValue, int.MaxValue),
                        Column9 = rnd.Next(int.MinValue, int.MaxValue),
                        Column10 = rnd.Next(int.MinValue, int.MaxValue),
                        Column11 = rnd.Next(int.MinValue, int.MaxValue),
                        Column12 = rnd.Next(int.MinValue, int.MaxValue),
                        Column13 = rnd.Next(int.MinValue, int.MaxValue),
                        Column14 = rnd.Next(int.MinValue, int.MaxValue),
                        Column15 = rnd.Next(int.MinValue, int.MaxValue),
                        Column16 = rnd.Next(int.MinValue, int.MaxValue),
                        Column17 = rnd.Next(int.MinValue, int.MaxValue),
                        Column18 = rnd.Next(int.MinValue, int.MaxValue),
                        Column19 = rnd.Next(int.MinValue, int.MaxValue),
                        Column20 = rnd.Next(int.MinValue, int.MaxValue),
                        Column21 = rnd.Next(int.MinValue, int.MaxValue),
                        Column22 = rnd.Next(int.MinValue, int.MaxValue),
                        Column23 = rnd.Next(int.MinValue, int.MaxValue),
                        Column24 = rnd.Next(int.MinValue, int.MaxValue),
                        Column25 = rnd.Next(int.MinValue, int.MaxValue),
                        Column26 = rnd.Next(int.MinValue, int.MaxValue),
                        Column27 = rnd.Next(int.MinValue, int.MaxValue),
                        Column28 = rnd.Next(int.MinValue, int.MaxValue),
                        Column29 = rnd.Next(int.MinValue, int.MaxValue),
                        Column30 = rnd.Next(int.MinValue, int.MaxValue),
                        Column31 = rnd.Next(int.MinValue, int.MaxValue),
                        Column32 = rnd.Next(int.MinValue, int.MaxValue),
                        Column33 = rnd.Next(int.MinValue, int.MaxValue),
                        Column34 = rnd.Next(int.MinValue, int.MaxValue),
                        Column35 = rnd.Next(int.MinValue, int.MaxValue),
                        Column36 = rnd.Next(int.MinValue, int.MaxValue),
                        Column37 = rnd.Next(int.MinValue, int.MaxValue),
                        Column38 = rnd.Next(int.MinValue, int.MaxValue),
                        Column39 = rnd.Next(int.MinValue, int.MaxValue),
                        Column40 = rnd.Next(int.MinValue, int.MaxValue),
                        Column41 = rnd.Next(int.MinValue, int.MaxValue),
                        Column42 = rnd.Next(int.MinValue, int.MaxValue),
                        Column43 = rnd.Next(int.MinValue, int.MaxValue),
                        Column44 = rnd.Next(int.MinValue, int.MaxValue),
                        Column45 = rnd.Next(int.MinValue, int.MaxValue),
                        Column46 = rnd.Next(int.MinValue, int.MaxValue),
                        Column47 = rnd.Next(int.MinValue, int.MaxValue),
                        Column48 = rnd.Next(int.MinValue, int.MaxValue),
                        Column49 = rnd.Next(int.MinValue, int.MaxValue),
                        Column50 = rnd.Next(int.MinValue, int.MaxValue),
                        Column51 = rnd.Next(int.MinValue, int.MaxValue),
                        Column52 = rnd.Next(int.MinValue, int.MaxValue),
                        Column53 = rnd.Next(int.MinValue, int.MaxValue),
                        Column54 = rnd.Next(int.MinValue, int.MaxValue),
                        Column55 = rnd.Next(int.MinValue, int.MaxValue),
                        Column56 = rnd.Next(int.MinValue, int.MaxValue),
                        Column57 = rnd.Next(int.MinValue, int.MaxValue),
                        Column58 = rnd.Next(int.MinValue, int.MaxValue),
                        Column59 = rnd.Next(int.MinValue, int.MaxValue),
                        Column60 = rnd.Next(int.MinValue, int.MaxValue),
                        Column61 = rnd.Next(int.MinValue, int.MaxValue),
                        Column62 = rnd.Next(int.MinValue, int.MaxValue),
                        Column63 = rnd.Next(int.MinValue, int.MaxValue),
                        Column64 = rnd.Next(int.MinValue, int.MaxValue),
                        Column65 = rnd.Next(int.MinValue, int.MaxValue),
                        Column66 = rnd.Next(int.MinValue, int.MaxValue),
                        Column67 = rnd.Next(int.MinValue, int.MaxValue),
                        Column68 = rnd.Next(int.MinValue, int.MaxValue),
                        Column69 = rnd.Next(int.MinValue, int.MaxValue),
                        Column70 = rnd.Next(int.MinValue, int.MaxValue),
                        Column71 = rnd.Next(int.MinValue, int.MaxValue),
                        Column72 = rnd.Next(int.MinValue, int.MaxValue),
                        Column73 = rnd.Next(int.MinValue, int.MaxValue),
                        Column74 = rnd.Next(int.MinValue, int.MaxValue),
                        Column75 = rnd.Next(int.MinValue, int.MaxValue),
                        Column76 = rnd.Next(int.MinValue, int.MaxValue),
                        Column77 = rnd.Next(int.MinValue, int.MaxValue),
                        Column78 = rnd.Next(int.MinValue, int.MaxValue),
                        Column79 = rnd.Next(int.MinValue, int.MaxValue),
                        Column80 = rnd.Next(int.MinValue, int.MaxValue),
                        Column81 = rnd.Next(int.MinValue, int.MaxValue),
                        Column82 = rnd.Next(int.MinValue, int.MaxValue),
                        Column83 = rnd.Next(int.MinValue, int.MaxValue),
                        Column84 = rnd.Next(int.MinValue, int.MaxValue),
                        Column85 = rnd.Next(int.MinValue, int.MaxValue),
                        Column86 = rnd.Next(int.MinValue, int.MaxValue),
                        Column87 = rnd.Next(int.MinValue, int.MaxValue),
                        Column88 = rnd.Next(int.MinValue, int.MaxValue),
                        Column89 = rnd.Next(int.MinValue, int.MaxValue),
                        Column90 = rnd.Next(int.MinValue, int.MaxValue),
                        Column91 = rnd.Next(int.MinValue, int.MaxValue),
                        Column92 = rnd.Next(int.MinValue, int.MaxValue),
                        Column93 = rnd.Next(int.MinValue, int.MaxValue),
                        Column94 = rnd.Next(int.MinValue, int.MaxValue),
                        Column95 = rnd.Next(int.MinValue, int.MaxValue),
                        Column96 = rnd.Next(int.MinValue, int.MaxValue),
                        Column97 = rnd.Next(int.MinValue, int.MaxValue),
                        Column98 = rnd.Next(int.MinValue, int.MaxValue),
                        Column99 = rnd.Next(int.MinValue, int.MaxValue),
                        Column100 = rnd.Next(int.MinValue, int.MaxValue),
                    });
                }

                // Returns the deferred sequence itself. A caller that needs the same objects twice
                // has to materialize it once, for example with ToList.
                return _largeData;
            }
        }
    }
}
