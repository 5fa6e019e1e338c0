/*
 * Parses speech-evaluation XML and maps each scored word back onto the characters of the original
 * text. It produces the character list, a parallel list of dp_message codes, and a rich-text
 * string that colours each character by its code. ApplyXmlAndShow stores the callbacks in shared
 * fields first, so FireError can report through them. Empty input, a parse failure or no
 * read_syllable node ends the call, while a missing syll or an unmatched word only skips that
 * word. Matching runs over the positions of non-punctuation characters, in order, each search
 * starting after the previous match, so punctuation keeps code 0. One shared instance is created
 * lazily, and each call overwrites its callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Text.RegularExpressions;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 语音评测 Xml 数据处理；
    /// 解析结果，返回两个数组：
    /// 1) key: 原文的一个字
    /// 2) value: 该字的 dp_message；
    /// 并按照 dp_message 来不同的颜色渲染
    /// </summary>
    public class ISE_XMLTool
    {
        private static ISE_XMLTool mInstance;
        public static ISE_XMLTool Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new ISE_XMLTool();
                }

                return mInstance;
            }
        }
        
        private string mOriText;
        private Action<string> mOnError;
        private Action<List<string>, List<int>, string> mOnResult;

        public bool addSpaceBetweenChars;

        public void ApplyXmlAndShow(string xml, string oriText,Action<string> OnError ,Action<List<string>, List<int>, string> OnResult)
        {
            mOriText = oriText;
            mOnError = OnError;
            mOnResult = OnResult;
            
            try
            {

                if (string.IsNullOrWhiteSpace(xml))
                {
                    FireError("输入 XML 为空");
                    return;
                }

                XDocument xdoc;
                try
                {
                    // Trim strips surrounding whitespace first, since any text before an XML
                    // declaration makes the parse fail.
                    xdoc = XDocument.Parse(xml.Trim());
                }
                catch (Exception ex)
                {
                    FireError("XML 解析失败: " + ex.Message);
                    return;
                }

                // 找到 read_syllable（兼容常见情况：直接带 'content' 的节点、含 sentence 的节点）
                XElement readSyll = xdoc.Descendants().FirstOrDefault(e =>
                    e.Name.LocalName == "read_syllable" && e.Attribute("content") != null);

                // Falls back in order: a read_syllable with a content attribute, then one with
                // sentence children, then the root if it is named read_syllable.
                if (readSyll == null)
                {
                    readSyll = xdoc.Descendants().FirstOrDefault(e =>
                        e.Name.LocalName == "read_syllable" && e.Elements().Any(x => x.Name.LocalName == "sentence"));
                }

                if (readSyll == null)
                {
                    readSyll = xdoc.Root;
                    if (readSyll == null || readSyll.Name.LocalName != "read_syllable")
                    {
                        FireError("找不到 read_syllable 节点");
                        return;
                    }
                }

                //  步骤 A：把原文按字符拆成列表（不去标点）
                List<string> readoutKeyList = mOriText.Select(ch => ch.ToString()).ToList();

                // 初始化 valueList 全部为 0
                List<int> readoutValueList = Enumerable.Repeat(0, readoutKeyList.Count).ToList();

                // outputIndices：保存非标点字符的索引，用于准确定位在 originalText 中的位置（跳过标点）
                List<int> outputIndices = new List<int>();
                // For example, with the original text 你好，世界 there are five keys and the readable
                // positions are 0, 1, 3 and 4, skipping the comma at 2.
                for (int i = 0; i < readoutKeyList.Count; i++)
                {
                    if (!IsPunctuation(readoutKeyList[i])) outputIndices.Add(i);
                }

                int searchOriIdx = 0; // 对 outputIndices 的搜索起点（基于已知映射顺序）

                // Only direct sentence children of the chosen node are read.
                foreach (var sentence in readSyll.Elements().Where(e => e.Name.LocalName == "sentence"))
                {
                    string sentenceContent = (string)sentence.Attribute("content") ?? "";
                    if (string.IsNullOrEmpty(sentenceContent)) continue;

                    var wordElements = sentence.Elements().Where(e => e.Name.LocalName == "word");
                    if (!wordElements.Any()) continue;

                    foreach (var word in wordElements)
                    {
                        string wordContent = (string)word.Attribute("content") ?? "";
                        if (string.IsNullOrEmpty(wordContent)) continue;

                        // 找到对应的 syll（dp_message）
                        var sylElem = word.Elements().FirstOrDefault(s => (string)s.Attribute("content") == wordContent);
                        // The syll must carry the whole word as its content, so a word whose sylls
                        // each hold part of it is reported and skipped.
                        if (sylElem == null)
                        {
                            FireError($"句段 '{sentenceContent}' 中 word='{wordContent}' 未找到匹配 syll，跳过该字。");
                            continue;
                        }

                        int dp = 0;
                        var dpAttr = (string)sylElem.Attribute("dp_message") ?? "0";
                        // TryParse sets dp to 0 when it fails, so a non-numeric dp_message shows
                        // as correct.
                        int.TryParse(dpAttr, out dp);

                        // 在 originalText 的映射位置中取下一个匹配 wordContent 的位置
                        int matchIdx = FindNextOccurrenceInReadable(outputIndices,readoutKeyList, wordContent, searchOriIdx);
                        // The search start is not advanced here, so the next word searches from
                        // the same point.
                        if (matchIdx < 0)
                        {
                            FireError($"在原文（含标点）中未找到 word='{wordContent}' 的下一个匹配（从 readableIdx {searchOriIdx} 开始）");
                            // 虽然没找到匹配位置，我们仍然继续（不前进 searchOriIdx）
                            continue;
                        }

                        // 把 dp 值写到对应位置
                        for (int ci = 0; ci < wordContent.Length; ci++)
                        {
                            // For example, if 世界 matches at readable index 2, positions 2 and 3
                            // map to original indices 3 and 4.
                            int readoutPos = matchIdx + ci;            // 在 outputIndices 中的索引
                            if (readoutPos < 0 || readoutPos >= outputIndices.Count) continue;
                            int originalKeyIdx = outputIndices[readoutPos]; // 在 originalText / keyListAll 中的实际索引
                            if (originalKeyIdx < 0 || originalKeyIdx >= readoutValueList.Count) continue;
                            readoutValueList[originalKeyIdx] = dp;
                        }

                        // 前进 searchOriIdx，确保下一次从此之后继续查找
                        searchOriIdx = matchIdx + wordContent.Length;
                    }
                }

                string coloredResult = BuildColoredStringFromList(readoutKeyList, readoutValueList);
                // The key list still holds every original character, punctuation included, and its
                // values line up by index.
                mOnResult?.Invoke(readoutKeyList, readoutValueList, coloredResult);
            }
            catch (Exception ex)
            {
                FireError("解析异常: " + ex.ToString());
            }
        }

        // 只在 originalText 的映射位置（outputIndices）内搜索 word，从 startReadableIdx 开始，返回相对 index（在 outputIndices 中的位置）
        private int FindNextOccurrenceInReadable(List<int> readableIndices, List<string> wordKeyList, string wordContent, int startReadableIdx)
        {
            if (string.IsNullOrEmpty(wordContent)) return -1;
            if (readableIndices == null || readableIndices.Count == 0) return -1;
            if (startReadableIdx < 0) startReadableIdx = 0;
            // A start past the last readable position returns -1, which the caller reports as no
            // match.
            if (startReadableIdx >= readableIndices.Count) return -1;

            // Each window of tokenLen readable positions is compared character by character
            // against the original text. The loop stops while a full window still fits, and the
            // start of the first matching window is returned as an index into readableIndices.
            int tokenLen = wordContent.Length;

            // 注意：这里 startReadableIdx 指向 readableIndices 中的起点（相对）
            for (int i = startReadableIdx; i <= readableIndices.Count - tokenLen; i++)
            {
                bool matched = true;
                for (int j = 0; j < tokenLen; j++)
                {
                    int originalIdx = readableIndices[i + j]; // 真实索引，指向 keyListAll / originalText
                    if (originalIdx < 0 || originalIdx >= wordKeyList.Count)
                    {
                        matched = false;
                        break;
                    }
                    // 比较原文中的该位置是否与 wordContent 的第 j 个字符相同
                    if (wordKeyList[originalIdx] != wordContent[j].ToString())
                    {
                        matched = false;
                        break;
                    }
                }

                if (matched)
                {
                    return i; // 返回在 readableIndices（映射索引数组）中的起始位置
                }
            }


            return -1;
        }

        private string BuildColoredStringFromList(List<string> keyList, List<int> valueList)
        {
            if (keyList == null)
                return "";

            var sb = new StringBuilder();
            bool first = true;
            for (int i = 0; i < keyList.Count; i++)
            {
                string token = keyList[i];
                // A missing value counts as 0 and gets colorCorrect.
                int dp = (valueList != null && i < valueList.Count) ? valueList[i] : 0;
                string hex = MapDpToHex(dp);

                // The space goes only between tokens, never before the first.
                if (!first && addSpaceBetweenChars)
                    sb.Append(' ');

                // 对文本中可能包含的尖括号等做简单转义，避免破坏 rich text 标签结构
                if (token == "\n" || token == "\r")
                {
                    // 把换行原样放回（TMP 会识别换行）
                    sb.Append(token);
                }
                else
                {
                    // Each character gets its own color tag, so neighbours with the same code are
                    // still wrapped separately.
                    sb.AppendFormat("<color={0}>{1}</color>", hex, EscapeRichText(token));
                }

                first = false;
            }

            return sb.ToString();
        }

        public string colorCorrect = "#000000";
        public string colorMiss = "#FF0000";
        public string colorExtra = "#00AA00";
        public string colorRepeat = "#FFFF00";
        public string colorReplace = "#800080";

        string MapDpToHex(int dp)
        {
            // dp == 0 表示匹配正确 -> 黑
            if (dp == 0) return colorCorrect;

            // The bits are tested in a fixed priority, so 48, with both the 16 and 32 bits, shows
            // as colorMiss. A code with none of these bits, such as 1, falls back to colorCorrect.
            if ((dp & 16) != 0) return colorMiss;
            if ((dp & 32) != 0) return colorExtra;
            if ((dp & 64) != 0) return colorRepeat;
            if ((dp & 128) != 0) return colorReplace;

            // 未知错误也退回黑色
            return colorCorrect;
        }

        // 简单转义 <, >，防止破坏 rich text tag
        private string EscapeRichText(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            // Only angle brackets are replaced; other characters pass through unchanged.
            return s.Replace("<", "&lt;").Replace(">", "&gt;");
        }

        private bool IsPunctuation(string s)
        {
            // The anchored pattern matches only a single character in the Unicode punctuation or
            // symbol categories, which fits the one-character keys.
            if (string.IsNullOrEmpty(s)) return false;
            // 把正则改为整句匹配
            return Regex.IsMatch(s, @"^[\p{P}\p{S}]$");
        }

        private void FireError(string msg)
        {
            UnityEngine.Debug.LogWarning("[ISE_XMLTool] " + msg);
            mOnError?.Invoke(msg);
        }
    }
}
