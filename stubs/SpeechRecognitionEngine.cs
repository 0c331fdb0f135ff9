// Stand-in for the Windows speech engine (System.Speech): pocketsphinx dictates instead.
using System.Diagnostics;

namespace System.Speech.Recognition
{
    public enum RecognizeMode { Multiple }

    public class DictationGrammar { }

    public class RecognitionResult { public string Text; }

    public class SpeechRecognizedEventArgs : EventArgs { public RecognitionResult Result; }

    public class SpeechRecognitionRejectedEventArgs : EventArgs { public RecognitionResult Result; }

    public class SpeechRecognitionEngine : IDisposable
    {
        Process process = new Process { StartInfo = new ProcessStartInfo("pocketsphinx_continuous", "-logfn /dev/null") { RedirectStandardOutput = true } };

        public event EventHandler<SpeechRecognizedEventArgs> SpeechRecognized;
        public event EventHandler<SpeechRecognitionRejectedEventArgs> SpeechRecognitionRejected;

        // pocketsphinx dictates with its general language model
        public void LoadGrammar(DictationGrammar grammar) { }

        public void SetInputToDefaultAudioDevice() => process.StartInfo.Arguments += " -inmic yes";

        /// <summary>
        /// Unlike System.Speech, which throws InvalidOperationException when no grammar is loaded,
        /// this stub starts without checking, and it raises SpeechRecognitionRejected for every
        /// empty output line.
        /// </summary>
        public void RecognizeAsync(RecognizeMode mode)
        {
            process.OutputDataReceived += (sender, e) =>
            {
                var result = new RecognitionResult { Text = e.Data };
                if (e.Data?.Length > 0)
                    SpeechRecognized?.Invoke(this, new SpeechRecognizedEventArgs { Result = result });
                else if (e.Data != null)
                    SpeechRecognitionRejected?.Invoke(this, new SpeechRecognitionRejectedEventArgs { Result = result });
            };
            process.Start();
            process.BeginOutputReadLine();
        }

        public void Dispose() => process.Kill();
    }
}
