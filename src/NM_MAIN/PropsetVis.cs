/*
 * Moves property rows between a native Propset block, a list of PropTraits and a ListViewx_00
 * grid, and tracks their ids. dataFromPropset loads rows and records the loaded ids, dataToVw
 * fills the grid, dataFromVw reads the edited grid back and notes loaded ids no longer present,
 * and dataToPropset writes rows back, giving rows without a positive id new ones. _navpropid is
 * the next free id shared by both directions, and clearData resets all state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NM_QLPF_FORMS;
using NM_QPBASE;

namespace NM_MAIN
{
	public class PropsetVis
	{
		/// <summary>
		/// Rows in grid order; row i matches grid item i after dataToVw or dataFromVw.
		/// </summary>
		private List<PropTraits> _arows;
		/// <summary>
		/// Next id to give a row whose propid is zero or negative; starts at 1.
		/// </summary>
		private int _navpropid;
		private List<int> _vPropidsLoaded;
		private List<int> _vPropidsDeleted;

		/// <summary>
		/// Adds every loaded id that appears in no grid item's Tag, by a linear search per id; the
		/// list is emptied only by clearData, so repeated calls append again.
		/// </summary>
		private void setPropidsDeleted(ListViewx_00 vw)
		{
			int propid;
			int num;
			ListView.ListViewItemCollection items;
			int count = this._vPropidsLoaded.Count;
			items = vw.Items;
			num = items.Count;
			int num2 = 0;
			if (num2 < count)
			{
				do
				{
					propid = this._vPropidsLoaded[num2];
					bool found = false;
					int num3 = 0;
					if (num3 < num)
					{
						do
						{
							// Each item's Tag must hold a boxed int, as dataToVw stores it.
							if ((int)items[num3].Tag == propid)
							{
								found = true;
								break;
							}
							num3++;
						}
						while (num3 < num);
					}
					if (!found)
					{
						this._vPropidsDeleted.Add(propid);
					}
					num2++;
				}
				while (num2 < count);
			}
		}

		public PropsetVis()
		{
			this._navpropid = 1;
			this._arows = new List<PropTraits>();
			this._vPropidsLoaded = new List<int>();
			this._vPropidsDeleted = new List<int>();
		}

		public void clearData()
		{
			this._vPropidsLoaded.Clear();
			this._vPropidsDeleted.Clear();
			this._arows.Clear();
			this._navpropid = 1;
		}

		public List<int> getPropsDeleted()
		{
			return this._vPropidsDeleted;
		}

		public int getnDataRows()
		{
			return this._arows.Count;
		}

		public PropTraits getDataRow(int x)
		{
			return this._arows[x];
		}

		public void appendDataRow(PropTraits row)
		{
			this._arows.Add(row);
		}

		public unsafe void inigrid(ListViewx_00 vw)
		{
			// The width table must hold at least eight ints, one per column, in the same order as
			// the sub-item indexes read by dataFromVw.
			int* ptr = GuiSettingsFormLotspec.acqPropGridParams().getcolwidths();
			vw.ini("prop tbl_UniqueID");
			int num = *ptr;
			vw.Columns.Add("Property", num, HorizontalAlignment.Left);
			int num2 = *(ptr + 1);
			vw.Columns.Add("Category (1 or 2)", num2, HorizontalAlignment.Left);
			int num3 = *(ptr + 2);
			vw.Columns.Add("Target Type", num3, HorizontalAlignment.Left);
			int num4 = *(ptr + 3);
			vw.Columns.Add("Target Value", num4, HorizontalAlignment.Left);
			int num5 = *(ptr + 4);
			vw.Columns.Add("+, -", num5, HorizontalAlignment.Left);
			int num6 = *(ptr + 5);
			vw.Columns.Add("Low Value", num6, HorizontalAlignment.Left);
			int num7 = *(ptr + 6);
			vw.Columns.Add("High Value", num7, HorizontalAlignment.Left);
			int num8 = *(ptr + 7);
			vw.Columns.Add("Estimated # tests", num8, HorizontalAlignment.Left);
		}

		public unsafe void dataToVw(ListViewx_00 vw)
		{
			int num = this._arows.Count;
			ListView.ListViewItemCollection items = vw.Items;
			items.Clear();
			int num2 = 0;
			if (0 < num)
			{
				do
				{
					PropTraits propTraits = this._arows[num2];
					ListViewItem listViewItem = new ListViewItem(propTraits.smpropname);
					ListViewItem.ListViewSubItemCollection subItems = listViewItem.SubItems;
					// Walks num3 from oPropCrit to 8; num3 - 1 values 0 to 6 add the seven text
					// sub-items after the name, and any other value stores propid in Tag, which
					// the assert expects only for oPropIntid.
					int num3 = (int)PropGridParams.PropCols.oPropCrit;
					do
					{
						switch (num3 - 1)
						{
						case 0:
							subItems.Add(propTraits.smcritlevel);
							break;
						case 1:
							subItems.Add(propTraits.smtargtype);
							break;
						case 2:
							subItems.Add(propTraits.smtargval);
							break;
						case 3:
							subItems.Add(propTraits.smalldev);
							break;
						case 4:
							subItems.Add(propTraits.smloval);
							break;
						case 5:
							subItems.Add(propTraits.smhival);
							break;
						case 6:
							subItems.Add(propTraits.smestnr);
							break;
						default:
							Debug.Assert(num3 == (int)PropGridParams.PropCols.oPropIntid);
							listViewItem.Tag = propTraits.propid;
							break;
						}
						num3++;
					}
					while (num3 < 9);
					items.Add(listViewItem);
					num2++;
				}
				while (num2 < num);
			}
		}

		public unsafe void dataFromVw(ListViewx_00 vw)
		{
			// Deleted ids are worked out from the grid before the rows are rebuilt from it.
			this.setPropidsDeleted(vw);
			this._arows.Clear();
			int count = vw.Items.Count;
			int num = 0;
			if (0 < count)
			{
				do
				{
					PropTraits propTraits = new PropTraits();
					ListViewItem listViewItem = vw.Items[num];
					ListViewItem.ListViewSubItemCollection subItems = listViewItem.SubItems;
					// Sub-item indexes 0 to 7 follow the column order created in inigrid.
					propTraits.smpropname = subItems[0].Text;
					propTraits.smcritlevel = subItems[1].Text;
					propTraits.smtargtype = subItems[2].Text;
					propTraits.smtargval = subItems[3].Text;
					propTraits.smalldev = subItems[4].Text;
					propTraits.smloval = subItems[5].Text;
					propTraits.smhival = subItems[6].Text;
					propTraits.smestnr = subItems[7].Text;
					propTraits.propid = (int)listViewItem.Tag;
					this._arows.Add(propTraits);
					num++;
				}
				while (num < count);
			}
		}

		public unsafe void dataToPropset(Propset* propset)
		{
			int num = this._arows.Count;
			Module1.fxr(propset, num);
			// Raises _navpropid above the largest existing id: with ids 3, 0 and 7 and _navpropid
			// 5 it becomes 8, so the row with id 0 gets 8 and _navpropid ends at 9.
			int num2 = num - 1;
			if (num2 >= 0)
			{
				do
				{
					int propid = this._arows[num2].propid;
					if (propid >= this._navpropid)
					{
						this._navpropid = propid + 1;
					}
					num2--;
				}
				while (num2 >= 0);
			}
			int num3 = 0;
			if (0 < num)
			{
				int num4 = 0;
				do
				{
					PropTraits propTraits = this._arows[num3];
					// The record base pointer sits at offset 8 and is compared with the pointer at
					// offset 12, giving null when they are equal; records are 344 bytes apart,
					// tracked by num4.
					byte* first = *(byte**)((byte*)propset + 8);
					byte* ptr;
					if (first == *(byte**)((byte*)propset + 12))
					{
						ptr = null;
					}
					else
					{
						ptr = first + num4;
					}
					PropAtts_str* ptr2 = (PropAtts_str*)(ptr + 120);
					// A propid of zero or less takes the next free id; the result is written at
					// record offset 336, where dataFromPropset reads it.
					int num5 = propTraits.propid;
					if (num5 <= 0)
					{
						int num6 = this._navpropid;
						num5 = num6;
						this._navpropid = num6 + 1;
					}
					*(int*)(ptr + 336) = num5;
					sbyte* ptr3 = Module1.fxq(num5);
					uint len;
					// Measures fxq's zero-terminated text by scanning to its terminator and hands
					// it with that length to cqg for the first field of the attribute block at
					// offset 120.
					if (*ptr3 == 0)
					{
						len = 0u;
					}
					else
					{
						sbyte* ptr5 = ptr3;
						do
						{
							ptr5 += 1;
						}
						while (*ptr5 != 0);
						len = (uint)(ptr5 - ptr3);
					}
					Module1.cqg((std.bo*)ptr2, ptr3, len);
					// Text fields sit at 24-byte steps inside the attribute block, not in
					// PropTraits order; these offsets match those read by dataFromPropset.
					Module1.flx(propTraits.smpropname, (std.bo*)((byte*)ptr2 + 24));
					Module1.flx(propTraits.smcritlevel, (std.bo*)((byte*)ptr2 + 48));
					Module1.flx(propTraits.smtargtype, (std.bo*)((byte*)ptr2 + 120));
					Module1.flx(propTraits.smtargval, (std.bo*)((byte*)ptr2 + 144));
					Module1.flx(propTraits.smalldev, (std.bo*)((byte*)ptr2 + 96));
					Module1.flx(propTraits.smloval, (std.bo*)((byte*)ptr2 + 192));
					Module1.flx(propTraits.smhival, (std.bo*)((byte*)ptr2 + 168));
					Module1.flx(propTraits.smestnr, (std.bo*)((byte*)ptr2 + 72));
					num3++;
					num4 += 344;
				}
				while (num3 < num);
			}
			*((byte*)propset + 4) = 1;
		}

		public unsafe void dataFromPropset(Propset* propset)
		{
			sbyte* ptr;
			sbyte* ptr2;
			sbyte* ptr3;
			sbyte* ptr4;
			sbyte* ptr5;
			sbyte* ptr6;
			sbyte* ptr7;
			sbyte* ptr8;
			int propid;
			// The record count is the first int of the block; clearData runs first, so _navpropid
			// restarts at 1 and earlier loaded and deleted ids are dropped.
			int num = *(int*)propset;
			this.clearData();
			this._vPropidsLoaded.Capacity = num;
			if (0 < num)
			{
				int num2 = 0;
				int num3 = num;
				do
				{
					PropTraits propTraits = new PropTraits();
					byte* first = *(byte**)((byte*)propset + 8);
					byte* ptr9;
					if (first == *(byte**)((byte*)propset + 12))
					{
						ptr9 = null;
					}
					else
					{
						ptr9 = first + num2;
					}
					propid = *(int*)(ptr9 + 336);
					this._vPropidsLoaded.Add(propid);
					propTraits.propid = propid;
					// Keeps the largest id seen; the increment after the loop makes _navpropid one
					// past it, so ids 2, 5 and 3 leave it at 6, and with no records it becomes 2.
					if (propid > this._navpropid)
					{
						this._navpropid = propid;
					}
					PropAtts_str* ptr10 = (PropAtts_str*)(ptr9 + 120);
					// Offset 144 of the record is 24 bytes into the attribute block at 120, the
					// field dataToPropset fills with the name.
					std.bo* bsPropname = (std.bo*)(ptr9 + 144);
					// When the int at offset 20 of a field is 16 or more, the text is read through
					// the pointer at the field's start; otherwise it lies inside the field itself.
					if (16u <= (uint)(*(int*)((byte*)bsPropname + 20)))
					{
						ptr = *(sbyte**)bsPropname;
					}
					else
					{
						ptr = (sbyte*)bsPropname;
					}
					propTraits.smpropname = new string(ptr);
					std.bo* bsCritlevel = (std.bo*)((byte*)ptr10 + 48);
					if (16u <= (uint)(*(int*)((byte*)bsCritlevel + 20)))
					{
						ptr2 = *(sbyte**)bsCritlevel;
					}
					else
					{
						ptr2 = (sbyte*)bsCritlevel;
					}
					propTraits.smcritlevel = new string(ptr2);
					std.bo* bsTargtype = (std.bo*)((byte*)ptr10 + 120);
					if (16u <= (uint)(*(int*)((byte*)bsTargtype + 20)))
					{
						ptr3 = *(sbyte**)bsTargtype;
					}
					else
					{
						ptr3 = (sbyte*)bsTargtype;
					}
					propTraits.smtargtype = new string(ptr3);
					std.bo* bsTargval = (std.bo*)((byte*)ptr10 + 144);
					if (16u <= (uint)(*(int*)((byte*)bsTargval + 20)))
					{
						ptr4 = *(sbyte**)bsTargval;
					}
					else
					{
						ptr4 = (sbyte*)bsTargval;
					}
					propTraits.smtargval = new string(ptr4);
					std.bo* bsAlldev = (std.bo*)((byte*)ptr10 + 96);
					if (16u <= (uint)(*(int*)((byte*)bsAlldev + 20)))
					{
						ptr5 = *(sbyte**)bsAlldev;
					}
					else
					{
						ptr5 = (sbyte*)bsAlldev;
					}
					propTraits.smalldev = new string(ptr5);
					std.bo* bsLoval = (std.bo*)((byte*)ptr10 + 192);
					if (16u <= (uint)(*(int*)((byte*)bsLoval + 20)))
					{
						ptr6 = *(sbyte**)bsLoval;
					}
					else
					{
						ptr6 = (sbyte*)bsLoval;
					}
					propTraits.smloval = new string(ptr6);
					std.bo* bsHival = (std.bo*)((byte*)ptr10 + 168);
					if (16u <= (uint)(*(int*)((byte*)bsHival + 20)))
					{
						ptr7 = *(sbyte**)bsHival;
					}
					else
					{
						ptr7 = (sbyte*)bsHival;
					}
					propTraits.smhival = new string(ptr7);
					std.bo* bsEstnr = (std.bo*)((byte*)ptr10 + 72);
					if (16u <= (uint)(*(int*)((byte*)bsEstnr + 20)))
					{
						ptr8 = *(sbyte**)bsEstnr;
					}
					else
					{
						ptr8 = (sbyte*)bsEstnr;
					}
					propTraits.smestnr = new string(ptr8);
					this._arows.Add(propTraits);
					num2 += 344;
					// num3 counts records down while num2 moves 344 bytes per record.
					num3--;
				}
				while ((uint)num3 > 0u);
			}
			this._navpropid++;
		}
	}
}
