/*
 * Popup dialog loaded from its XAML; its close handler removes the topmost popup page.
 */
using System;
using Rg.Plugins.Popup.Services;

namespace lantavik {

	public partial class IrregularDialog {

		public IrregularDialog() {
			InitializeComponent();
		}

		void OnClose(object	sender, EventArgs e) {			
			PopupNavigation.Instance.PopAsync();			
		}

	}

}
