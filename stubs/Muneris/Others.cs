// Stand-in for the service SDK's other types that its callback interfaces name. Nothing here calls
// them: empty classes, the exceptions derived from Exception.
using System;

namespace Muneris.AppState {
	public class AppStateBackupException : Exception {}
	public class AppStateRestoreException : Exception {}
	public class AppStateConflict {}
}

namespace Muneris.AppVersionCheck {
	public class NewAppVersion {}
}

namespace Muneris.BannerAd {
	public class BannerAdEvent {}
	public class BannerAdResponse {}
	public class BannerAdException : Exception {}
}

namespace Muneris.Facebook {
	public class FacebookApiException : Exception {}
	public class FacebookDialogException : Exception {}
	public class FacebookSessionException : Exception {}
}

namespace Muneris.GooglePlus {
	public class PlusOneButton {}
	public class GooglePlusSessionException : Exception {}
}

namespace Muneris.Membership {
	public class Member {}
	public class Identity {}
	public class Profile {}
	public class MembershipException : Exception {}
}

namespace Muneris.PushNotification {
	public class PushMessage {}
	public class GooglePushRegistrationException : Exception {}
	public class ApplePushRegistrationException : Exception {}
}

namespace Muneris.SinaWeibo {
	public class SinaWeiboSessionException : Exception {}
}

namespace Muneris.TinyId {
	public class TinyIdException : Exception {}
}
