/*
 * Builds a CMenu and wires each entry to one shared click handler, tagging it with a
 * MarketSelection made from its index and the given type; a click raises an EventManager event
 * with a value read from the clicked item.
 */
using System;
using Data;
using Core;
using Symbols;

namespace Prog {
	public class MarketUtil {
		public MarketUtil(){}
		public static CMenu MarketsMenu(string menuName,string type){
			var menu=new CMenu(menuName);
			var cnt=ActivityInfoPartitionSite.QuoteMenuItem(ProjectSetFileFactory.QuoteMenuItem(menu));
			// Runs i from 0 to cnt-1 inclusive, so cnt 3 gives indices 0, 1 and 2, and cnt 0 gives
			// none.
			for(int i=0, loopTo=(cnt- 1);i<=loopTo;i++) {
				var item = FunctionSiteFileFactory.QuoteMenuItem(ProjectSetFileFactory.QuoteMenuItem(menu), i) as System.Windows.Forms.ToolStripMenuItem;
				OptionsPartitionSite.QuoteMenuItem(item, new EventHandler(OnClick));
				ResourceStreamPartitionSite.QuoteMenuItem(item, MarketSelection.New(i, type));
			}
			return menu;
		}
		private static void OnClick(object src,EventArgs e){
			var item=src as System.Windows.Forms.ToolStripMenuItem;
			if(item is null){return;}
			EventManager.Invoke(MenuItemDesignerPartitionSite.QuoteMenuItem(51809), StubSerializerPartitionSite.QuoteMenuItem(item));
		}
	}
}
