// Stand-in for the Google Mobile Ads plug-in: the empty types that the GoogleMobileAds/Common interfaces name.
using System;

namespace GoogleMobileAds.Api {
	public class AdSize {
	}

	public class AdRequest {
	}

	public class CustomNativeEventArgs : EventArgs {
	}
}
