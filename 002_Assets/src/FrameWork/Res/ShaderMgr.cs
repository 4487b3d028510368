/*
 * Keeps a table from lowercase shader names to shaders. Init loads a fixed set of shaders from
 * Resources and SetShader adds more, while Find lowercases its argument and returns null for
 * unknown names.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace daldarel.res
{
   public static class ShaderMgr
   {
      static string[] PreloadShaderPaths =
      {
      "Start/PreloadShader/Role_Cover",
      "Start/PreloadShader/Role_Outline",
      "Start/PreloadShader/Role_Outline_Color",
      "Start/PreloadShader/Role_Outline_Color_me",
      "Start/PreloadShader/Role_Outline_me",
      "Start/PreloadShader/LPCharacterHiden"
      };

      static Dictionary<string, Shader> Shaders = new Dictionary<string, Shader>();

      public static void SetShader(string name, Shader shader)
      {
         Shaders[name.ToLower()] = shader;
      }

      public static void Init()
      {
         for (int i = 0; i < PreloadShaderPaths.Length; i++)
         {
            var shader = Resources.Load<Shader>(PreloadShaderPaths[i]);
            // Keyed by the loaded shader's own name, not by its Resources path, so Find must be
            // given the shader name.
            Shaders[shader.name.ToLower()] = shader;
         }
      }

      public static Shader Find(string name)
      {
         name = UniqueString.ToLower(name);
         if (Shaders.ContainsKey(name))
         { return Shaders[name]; }
         return null;
      }
   }
}
