// Stand-in for PlayMaker's variables (HutongGames.PlayMaker.FsmVariables, NamedVariable, FsmFloat ... FsmEnum): named values, plain.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public enum VariableType { Unknown = -1, Float, Int, Bool, GameObject, String, Vector2, Vector3, Color, Rect, Material, Texture, Quaternion, Object, Array, Enum }

    public abstract class NamedVariable
    {
        public string Name { get; set; } = "";
        public string Tooltip { get; set; } = "";
        public bool ShowInInspector { get; set; }
        public abstract VariableType VariableType { get; }
        public abstract object RawValue { get; set; }
        public abstract NamedVariable Clone();
        public override string ToString() => RawValue?.ToString() ?? "None";
    }

    public abstract class FsmVar<T, TSelf> : NamedVariable where TSelf : FsmVar<T, TSelf>, new()
    {
        public T Value { get; set; }
        public override object RawValue { get => Value; set => Value = (T)value; }
        public override NamedVariable Clone() => new TSelf { Name = Name, Tooltip = Tooltip, ShowInInspector = ShowInInspector, RawValue = RawValue };
    }

    public class FsmFloat : FsmVar<float, FsmFloat> { public override VariableType VariableType => VariableType.Float; }
    public class FsmInt : FsmVar<int, FsmInt> { public override VariableType VariableType => VariableType.Int; }
    public class FsmBool : FsmVar<bool, FsmBool> { public override VariableType VariableType => VariableType.Bool; }
    public class FsmString : FsmVar<string, FsmString> { public override VariableType VariableType => VariableType.String; }
    public class FsmVector2 : FsmVar<Vector2, FsmVector2> { public override VariableType VariableType => VariableType.Vector2; }
    public class FsmVector3 : FsmVar<Vector3, FsmVector3> { public override VariableType VariableType => VariableType.Vector3; }
    public class FsmColor : FsmVar<Color, FsmColor> { public override VariableType VariableType => VariableType.Color; }
    public class FsmRect : FsmVar<Rect, FsmRect> { public override VariableType VariableType => VariableType.Rect; }
    public class FsmQuaternion : FsmVar<Quaternion, FsmQuaternion> { public override VariableType VariableType => VariableType.Quaternion; }
    public class FsmGameObject : FsmVar<GameObject, FsmGameObject> { public override VariableType VariableType => VariableType.GameObject; }
    public class FsmObject : FsmVar<UnityEngine.Object, FsmObject> { public override VariableType VariableType => VariableType.Object; }
    public class FsmMaterial : FsmVar<Material, FsmMaterial> { public override VariableType VariableType => VariableType.Material; }
    public class FsmTexture : FsmVar<Texture, FsmTexture> { public override VariableType VariableType => VariableType.Texture; }
    public class FsmEnum : FsmVar<Enum, FsmEnum> { public override VariableType VariableType => VariableType.Enum; }
    public class FsmArray : NamedVariable
    {
        public VariableType ElementType { get; set; }
        public object[] Values { get; set; } = new object[0];
        public override VariableType VariableType => VariableType.Array;
        public override object RawValue { get => Values; set => Values = (object[])value; }
        public override NamedVariable Clone() => new FsmArray { Name = Name, Tooltip = Tooltip, ShowInInspector = ShowInInspector, ElementType = ElementType, Values = (object[])Values.Clone() };
    }

    public class FsmVariables
    {
        public static FsmVariables GlobalVariables => GlobalsComponent.Variables;
        /// <summary>
        /// Global variables here come from an empty PlayMakerGlobals instance created once when
        /// this class is first used, unlike PlayMaker, which loads its globals asset from the
        /// project's Resources, so every global lookup through Get* misses until variables are
        /// added in code.
        /// </summary>
        public static PlayMakerGlobals GlobalsComponent { get; } = ScriptableObject.CreateInstance<PlayMakerGlobals>();
        public static bool GlobalVariablesSynced { get; set; }

        public FsmFloat[] FloatVariables { get; set; } = new FsmFloat[0];
        public FsmInt[] IntVariables { get; set; } = new FsmInt[0];
        public FsmBool[] BoolVariables { get; set; } = new FsmBool[0];
        public FsmString[] StringVariables { get; set; } = new FsmString[0];
        public FsmVector2[] Vector2Variables { get; set; } = new FsmVector2[0];
        public FsmVector3[] Vector3Variables { get; set; } = new FsmVector3[0];
        public FsmColor[] ColorVariables { get; set; } = new FsmColor[0];
        public FsmRect[] RectVariables { get; set; } = new FsmRect[0];
        public FsmQuaternion[] QuaternionVariables { get; set; } = new FsmQuaternion[0];
        public FsmGameObject[] GameObjectVariables { get; set; } = new FsmGameObject[0];
        public FsmObject[] ObjectVariables { get; set; } = new FsmObject[0];
        public FsmMaterial[] MaterialVariables { get; set; } = new FsmMaterial[0];
        public FsmTexture[] TextureVariables { get; set; } = new FsmTexture[0];
        public FsmArray[] ArrayVariables { get; set; } = new FsmArray[0];
        public FsmEnum[] EnumVariables { get; set; } = new FsmEnum[0];
        public string[] Categories { get; set; } = { "" };
        public int[] CategoryIDs { get; set; } = new int[0];

        public FsmVariables() { }
        public FsmVariables(FsmVariables source)
        {
            if (source == null) return;
            Categories = (string[])source.Categories.Clone(); CategoryIDs = (int[])source.CategoryIDs.Clone();
            OverrideVariableValues(source);
        }

        NamedVariable[][] Lists => new NamedVariable[][] { FloatVariables, IntVariables, BoolVariables, GameObjectVariables, StringVariables, Vector2Variables, Vector3Variables,
            ColorVariables, RectVariables, MaterialVariables, TextureVariables, QuaternionVariables, ObjectVariables, ArrayVariables, EnumVariables };
        // Lists is indexed by VariableType (Float = 0 ... Enum = 14).
        NamedVariable[] OfType(VariableType t) => t == VariableType.Unknown ? new NamedVariable[0] : Lists[(int)t];
        void SetOfType(VariableType t, NamedVariable[] v)
        {
            switch (t)
            {
                case VariableType.Float: FloatVariables = v.Cast<FsmFloat>().ToArray(); break;
                case VariableType.Int: IntVariables = v.Cast<FsmInt>().ToArray(); break;
                case VariableType.Bool: BoolVariables = v.Cast<FsmBool>().ToArray(); break;
                case VariableType.GameObject: GameObjectVariables = v.Cast<FsmGameObject>().ToArray(); break;
                case VariableType.String: StringVariables = v.Cast<FsmString>().ToArray(); break;
                case VariableType.Vector2: Vector2Variables = v.Cast<FsmVector2>().ToArray(); break;
                case VariableType.Vector3: Vector3Variables = v.Cast<FsmVector3>().ToArray(); break;
                case VariableType.Color: ColorVariables = v.Cast<FsmColor>().ToArray(); break;
                case VariableType.Rect: RectVariables = v.Cast<FsmRect>().ToArray(); break;
                case VariableType.Material: MaterialVariables = v.Cast<FsmMaterial>().ToArray(); break;
                case VariableType.Texture: TextureVariables = v.Cast<FsmTexture>().ToArray(); break;
                case VariableType.Quaternion: QuaternionVariables = v.Cast<FsmQuaternion>().ToArray(); break;
                case VariableType.Object: ObjectVariables = v.Cast<FsmObject>().ToArray(); break;
                case VariableType.Array: ArrayVariables = v.Cast<FsmArray>().ToArray(); break;
                case VariableType.Enum: EnumVariables = v.Cast<FsmEnum>().ToArray(); break;
            }
        }

        public int Count => Lists.Sum(l => l.Length);
        public NamedVariable[] GetAllNamedVariables() => Lists.SelectMany(l => l).ToArray();
        public NamedVariable[] GetAllNamedVariablesSorted() => GetAllNamedVariables().OrderBy(v => v.Name).ToArray();
        public NamedVariable[] GetNamedVariables(VariableType type) => OfType(type).ToArray();
        public NamedVariable[] GetNamedVariablesSorted(VariableType type) => OfType(type).OrderBy(v => v.Name).ToArray();
        public NamedVariable[] GetNames(Type type) => GetAllNamedVariables().Where(v => type.IsInstanceOfType(v)).ToArray();
        public List<NamedVariable> GetEmptyVariables() => GetAllNamedVariables().Where(v => string.IsNullOrEmpty(v.Name)).ToList();
        public bool Contains(string name) => FindVariable(name) != null;
        public bool Contains(NamedVariable variable) => GetAllNamedVariables().Contains(variable);
        public int GetVariableIndex(string name) => Array.FindIndex(GetAllNamedVariables(), v => v.Name == name);
        public NamedVariable FindVariable(string name) => GetAllNamedVariables().FirstOrDefault(v => v.Name == name);
        public NamedVariable FindVariable(VariableType type, string name) => OfType(type).FirstOrDefault(v => v.Name == name);
        // Get*: this FSM's variable, else the global one.
        public NamedVariable GetVariable(string name) => FindVariable(name) ?? (this != GlobalVariables ? GlobalVariables.FindVariable(name) : null);
        public NamedVariable GetVariable(VariableType type, string name) => FindVariable(type, name) ?? (this != GlobalVariables ? GlobalVariables.FindVariable(type, name) : null);
        public NamedVariable LoadGlobalVariable(string name) => GlobalVariables.FindVariable(name);
        public static bool AreCompatible(FsmVariables a, FsmVariables b) =>
            a.GetAllNamedVariables().All(v => b.FindVariable(v.VariableType, v.Name) != null) && a.Count == b.Count;

        public void Init() { foreach (var l in Lists) for (int i = 0; i < l.Length; i++) l[i].Name ??= ""; }
        public void Reinitialize() => Init();
        // Copies of every variable of source (values included), replacing these.
        public void OverrideVariableValues(FsmVariables source)
        {
            foreach (VariableType t in Enum.GetValues(typeof(VariableType))) if (t != VariableType.Unknown) SetOfType(t, source.OfType(t).Select(v => v.Clone()).ToArray());
        }
        // Values of same-named variables of source go into these.
        public void ApplyVariableValues(FsmVariables source)
        {
            foreach (var v in source.GetAllNamedVariables()) { var mine = FindVariable(v.VariableType, v.Name); if (mine != null) mine.RawValue = v.RawValue; }
        }
        public void ApplyVariableValuesCareful(FsmVariables source) { if (source != null) ApplyVariableValues(source); }

        T Find<T>(T[] a, string name) where T : NamedVariable => a.FirstOrDefault(v => v.Name == name);
        T Get<T>(T[] a, Func<FsmVariables, T[]> sel, string name) where T : NamedVariable, new() =>
            Find(a, name) ?? (this != GlobalVariables ? Find(sel(GlobalVariables), name) : null) ?? new T { Name = name };
        public FsmFloat FindFsmFloat(string n) => Find(FloatVariables, n);
        public FsmInt FindFsmInt(string n) => Find(IntVariables, n);
        public FsmBool FindFsmBool(string n) => Find(BoolVariables, n);
        public FsmString FindFsmString(string n) => Find(StringVariables, n);
        public FsmVector2 FindFsmVector2(string n) => Find(Vector2Variables, n);
        public FsmVector3 FindFsmVector3(string n) => Find(Vector3Variables, n);
        public FsmColor FindFsmColor(string n) => Find(ColorVariables, n);
        public FsmRect FindFsmRect(string n) => Find(RectVariables, n);
        public FsmQuaternion FindFsmQuaternion(string n) => Find(QuaternionVariables, n);
        public FsmGameObject FindFsmGameObject(string n) => Find(GameObjectVariables, n);
        public FsmObject FindFsmObject(string n) => Find(ObjectVariables, n);
        public FsmMaterial FindFsmMaterial(string n) => Find(MaterialVariables, n);
        public FsmTexture FindFsmTexture(string n) => Find(TextureVariables, n);
        public FsmArray FindFsmArray(string n) => Find(ArrayVariables, n);
        public FsmEnum FindFsmEnum(string n) => Find(EnumVariables, n);
        public FsmFloat GetFsmFloat(string n) => Get(FloatVariables, v => v.FloatVariables, n);
        public FsmInt GetFsmInt(string n) => Get(IntVariables, v => v.IntVariables, n);
        public FsmBool GetFsmBool(string n) => Get(BoolVariables, v => v.BoolVariables, n);
        public FsmString GetFsmString(string n) => Get(StringVariables, v => v.StringVariables, n);
        public FsmVector2 GetFsmVector2(string n) => Get(Vector2Variables, v => v.Vector2Variables, n);
        public FsmVector3 GetFsmVector3(string n) => Get(Vector3Variables, v => v.Vector3Variables, n);
        public FsmColor GetFsmColor(string n) => Get(ColorVariables, v => v.ColorVariables, n);
        public FsmRect GetFsmRect(string n) => Get(RectVariables, v => v.RectVariables, n);
        public FsmQuaternion GetFsmQuaternion(string n) => Get(QuaternionVariables, v => v.QuaternionVariables, n);
        public FsmGameObject GetFsmGameObject(string n) => Get(GameObjectVariables, v => v.GameObjectVariables, n);
        public FsmObject GetFsmObject(string n) => Get(ObjectVariables, v => v.ObjectVariables, n);
        public FsmMaterial GetFsmMaterial(string n) => Get(MaterialVariables, v => v.MaterialVariables, n);
        public FsmTexture GetFsmTexture(string n) => Get(TextureVariables, v => v.TextureVariables, n);
        public FsmArray GetFsmArray(string n) => Get(ArrayVariables, v => v.ArrayVariables, n);
        public FsmEnum GetFsmEnum(string n) => Get(EnumVariables, v => v.EnumVariables, n);
    }
}
