using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a fresh play session, as after the editor's domain reload: every static of the scripts
// and the stand-ins back to its first value (fresh PlayerPrefs among them), then the example's scene.
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		foreach (Type type in new[] { typeof(Menu), typeof(Host) }.SelectMany(t => t.Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters && !t.Name.StartsWith("<")))
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
			if (type.TypeInitializer == null) continue;
			// Reflection's own Invoke skips an initializer that has run, so call it from a dynamic method.
			DynamicMethod rerun = new DynamicMethod("Rerun", null, null, type, true);
			ILGenerator il = rerun.GetILGenerator();
			il.Emit(OpCodes.Call, type.TypeInitializer);
			il.Emit(OpCodes.Ret);
			rerun.Invoke(null, null);
		}
		Console.SetOut(output);
		MenuScene.Build();
	}

	public void Dispose() => Console.SetOut(console);

	protected string Log => output.ToString();
	protected int Count(string line) => Log.Split(line).Length - 1;
	protected static void Run(params string[] commands) => Array.ForEach(commands, MenuScene.Run);
	protected static Vector3 Where(string name) => GameObject.Find(name).transform.position;
	protected static string Text(string name) => GameObject.Find(name).guiText.text;
	protected static string Art(string name) => GameObject.Find(name).guiTexture.texture.name;
}
