/*
 * Builds a two-level expandable list. Each Team is a group row showing the team name, and each of
 * its Members is a child row showing the employee's name. Group and child ids are simply their
 * positions. GetGroup and GetChild return null, so listeners have to look up _teams by position.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using EvteLix.Model;

namespace EvteLix.Adapters
{
    public class EmployeeAdapter : BaseExpandableListAdapter
    {
        private readonly List<Team> _teams;

        public EmployeeAdapter(List<Team> teams)
        {
            _teams = teams;
        }

        /// <summary>
        /// Ids are positions, so each id stays tied to the same team or member only while the lists
        /// keep their order and contents.
        /// </summary>
        public override bool HasStableIds => true;

        public override long GetGroupId(int groupPosition)
        {
            return groupPosition;
        }

        public override int GroupCount => _teams.Count;

        public override View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent)
        {
            View row = convertView;
            if (row == null)
            {
                // The background colour is set only when a group row is first inflated. Reused
                // rows already carry it from that first inflation.
                row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.teamname_listview_heading_item, null);
                row.SetBackgroundColor(new Color(ContextCompat.GetColor(parent.Context, Resource.Color.MSRColor)));
            }
            Team team = _teams[groupPosition];
            row.FindViewById<TextView>(Resource.Id.emplist_TextView_TeamName).Text = team.Name;


            return row;
        }

        public override Java.Lang.Object GetGroup(int groupPosition)
        {
            return null;
        }

        public override long GetChildId(int groupPosition, int childPosition)
        {
            return childPosition;
        }

        public override int GetChildrenCount(int groupPosition)
        {
            // The child count is read from the team's Members each time it is asked for. For
            // example, a team with 3 members gives child positions 0 to 2.
            return _teams[groupPosition].Members.Count;
        }

        public override View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent)
        {
            View row = convertView;
            if (row == null)
            {
                // Child rows are inflated only when no reusable row is passed in; the name text is
                // set on every call.
                row = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.name_listview_item, null);
            }
            Employee employee = _teams[groupPosition].Members[childPosition];
            row.FindViewById<TextView>(Resource.Id.textView).Text = employee.Name;
            return row;
        }

        public override Java.Lang.Object GetChild(int groupPosition, int childPosition)
        {
            return null;
        }

        public override bool IsChildSelectable(int groupPosition, int childPosition)
        {
            // Every child is selectable, so child click listeners receive taps on employee rows.
            return true;
        }
    }
}
