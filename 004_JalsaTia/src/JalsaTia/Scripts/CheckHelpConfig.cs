/*
 * Holds on-screen instruction templates for three sub-checks, keyed by SubCheckEnum values. Each
 * key maps to two variants: index 0 is the red-blue glasses version and index 1 is the polarized
 * glasses version. Every template has one {0} slot for the viewing distance, which callers fill
 * through the params arguments of either accessor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

namespace JalsaTia.Scripts
{
    public static class CheckHelpConfig
    {
        /// <summary>
        /// Keys are ints taken from SubCheckEnum. A repeated key would make the collection
        /// initializer throw when the class is first used. The CHECK_MULTI2 texts carry an extra
        /// blank line after the heading.
        /// </summary>
        private static readonly Dictionary<int, List<string>> _instructions
            = new Dictionary<int, List<string>>
                  {
                    { 
                      SubCheckEnum.CHECK_WORTH,
                      new List<string>()
                      {
                        "操作说明：\r\n\r\n" +
                        "1.请佩戴红蓝眼镜，如配有矫正眼镜，需同时佩戴。\r\n\r\n" +
                        "2.正视屏幕，保持与屏幕距离约{0}。\r\n\r\n" +
                        "3.根据提示选择图中您能看到的物体个数或方位。",

                        "操作说明：\r\n\r\n"+
                        "1.请佩戴偏振眼镜，如配有矫正眼镜，需同时佩戴。\r\n\r\n"+
                        "2.正视屏幕，保持与屏幕距离约{0}。\r\n\r\n"+
                        "3.根据提示选择图中您能看到的物体个数或方位。"

                      } 
                    },
                    { 
                      SubCheckEnum.CHECK_BLEND,
                      new List<string>
                      {
                        "操作方法：\r\n\r\n" +
                        "1.请佩戴红蓝眼镜，如配有矫正眼镜，需同时佩戴。\r\n\r\n" +
                        "2.正视屏幕，保持与屏幕距离约{0}。\r\n\r\n" +
                        "3.自动模式：点击“开始”先进行散开检查，您会依次看到图像变模糊、图像变成两个、两个图像变成一个，根据参数设置中选择的检查，点击标记模糊点/标记破裂点/标记恢复点。再次点击“开始”，用同样的方法进行集合检查。\r\n\r\n" +
                        "4.手动模式：通过键盘上的左右方向键移动图片。先按左方向键开始散开检查，再按右方向键开始集合检查，其他操作方法同上。",

                        "操作方法：\r\n\r\n" +
                        "1.请佩戴偏振眼镜，如配有矫正眼镜，需同时佩戴。\r\n\r\n" +
                        "2.正视屏幕，保持与屏幕距离约{0}。\r\n\r\n" +
                        "3.自动模式：点击“开始”先进行散开检查，您会依次看到图像变模糊、图像变成两个、两个图像变成一个，根据参数设置中选择的检查，点击标记模糊点/标记破裂点/标记恢复点。再次点击“开始”，用同样的方法进行集合检查。\r\n\r\n" +
                        "4.手动模式：通过键盘上的左右方向键移动图片。先按左方向键开始散开检查，再按右方向键开始集合检查，其他操作方法同上。"
                      }
                    },
                    {
                      SubCheckEnum.CHECK_MULTI2,
                      new List<string>()
                      {
                        "操作说明：\r\n\r\n"+
                        "\r\n"+
                        "1.请佩戴红蓝眼镜，如配有矫正眼镜，需同时佩戴。\r\n\r\n"+
                        "2.正视屏幕，保持与屏幕距离约{0}。\r\n\r\n"+
                        "3.用鼠标移动“+”至圆圈正中心位置，点击鼠标左键进行确定。",

                        "操作说明：\r\n\r\n"+
                        "\r\n"+
                        "1.请佩戴偏振眼镜，如配有矫正眼镜，需同时佩戴。\r\n\r\n"+
                        "2.正视屏幕，保持与屏幕距离约{0}。\r\n\r\n"+
                        "3.用鼠标移动“+”至圆圈正中心位置，点击鼠标左键进行确定。"
                      }
                    }
                  };

        // 公共接口：获取指定配置的某行内容（带参数格式化）
        public static string GetInstructionLine(int key, int lineIndex, params object[] variables)
        {
            // An unknown key, or an index at or past the end of the list, falls through to
            // string.Empty instead of throwing.
            if (_instructions.TryGetValue(key, out var instruction) &&
                lineIndex < instruction.Count)
            {
                // Called with no arguments, the raw template comes back with its literal "{0}".
                // With arguments, GetInstructionLine(key, 1, "40cm") returns the polarized text
                // reading "约40cm". Arguments beyond the first are ignored because the templates
                // only use {0}.
                return variables.Length > 0
                    ? string.Format(instruction[lineIndex], variables) // 参数化替换
                    : instruction[lineIndex];
            }
            return string.Empty;
        }

        // 公共接口：获取整个Help的所有行（常用场景）
        public static List<string> GetAllInstructionLines(int key, params object[] variables)
        {
            // A fresh list is built on every call, so callers may change it without touching the
            // shared table.
            if (_instructions.TryGetValue(key, out var instruction))
            {
                var result = new List<string>();
                foreach (var line in instruction)
                {
                    // Every line is formatted with the same argument array.
                    result.Add(variables.Length > 0 ? string.Format(line, variables) : line);
                }
                return result;
            }
            // An unknown key gives an empty list, never null.
            return new List<string>(); // 不存在返回空列表
        }
    }
}
