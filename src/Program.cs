using System;
using System.Speech.Recognition;

/// <summary>
/// Console entry point: recognition runs on the engine's own threads while the main thread only
/// waits for a key.
/// </summary>
class Program
{
    static void Main(string[] args)
    {
        // Inicializa o mecanismo de reconhecimento de fala
        using (SpeechRecognitionEngine engine = new SpeechRecognitionEngine())
        {
            // Carrega a gramática de ditado para reconhecer qualquer texto
            engine.LoadGrammar(new DictationGrammar());

            // Define o método de evento para quando o texto é reconhecido
            engine.SpeechRecognized += Recognizer_SpeechRecognized;

            // Define o método de evento para quando a fala é rejeitada
            engine.SpeechRecognitionRejected += Recognizer_SpeechRecognitionRejected;

            // Define o dispositivo de entrada de áudio padrão
            engine.SetInputToDefaultAudioDevice();

            // Inicia o reconhecimento de fala
            engine.RecognizeAsync(RecognizeMode.Multiple);

            Console.WriteLine("Pressione qualquer tecla para encerrar...");
            // Blocking here is what keeps the engine alive; once a key is pressed, leaving the
            // using block disposes the engine and stops recognition.
            Console.ReadKey();
        }
    }

    // Método chamado quando a fala é reconhecida
    private static void Recognizer_SpeechRecognized(object sender, SpeechRecognizedEventArgs e)
    {
        Console.WriteLine("Texto reconhecido: " + e.Result.Text);
    }

    // Método chamado quando a fala é rejeitada
    private static void Recognizer_SpeechRecognitionRejected(object sender, SpeechRecognitionRejectedEventArgs e)
    {
        // Rejected results still carry the engine's best-guess text, which is printed as-is.
        Console.WriteLine("A fala não pode ser reconhecida: " + e.Result.Text);
    }
}
