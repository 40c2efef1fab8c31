/*
 * Orders ListView items by Text through culture-sensitive String.Compare; both arguments are cast
 * to ListViewItem, so other objects throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace SolbeRex
    {
    class ListViewItemComparer : IComparer
        {
        public ListViewItemComparer () { }
        public int Compare (object x, object y)
            {
            return String.Compare (((ListViewItem)x).Text, ((ListViewItem)y).Text);
            }
        }
    }
