namespace wallstat1.Properties
{
	internal sealed partial class Settings
	{
		public override void Save()
		{
			// Mono writes a setting that still holds its default as an empty value: assign each its own value first.
			foreach (global::System.Configuration.SettingsProperty p in this.Properties)
			{
				this[p.Name] = this[p.Name];
			}
			base.Save();
		}
	}
}
