using CALBEREL.Atlas.Log;

// The log categories that the library writes to, in the module "Atlas" of assemblies without
// a log module of their own.
[assembly: ATLogCategory("Atlas.LogCategory.Security")]
[assembly: ATLogCategory("Atlas.LogCategory.License")]
[assembly: ATLogCategory("Atlas.LogCategory.Common")]
[assembly: ATLogCategory("Atlas.LogCategory.Data")]
[assembly: ATLogCategory("Atlas.LogCategory.Connection")]
[assembly: ATLogCategory("Atlas.LogCategory.EfDataModel")]
[assembly: ATLogCategory("Atlas.LogCategory.CategoryRegistry")]
