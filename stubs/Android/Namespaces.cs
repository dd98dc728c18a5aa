// Temporary: keeps namespaces that the app imports in existence until their stand-in types are written.
namespace Android.Content.PM { internal class NamespacePlaceholder { } }
namespace Android.Views { internal class NamespacePlaceholder { } }
namespace Android.Widget { internal class NamespacePlaceholder { } }
namespace Android.OS { internal class NamespacePlaceholder { } }
