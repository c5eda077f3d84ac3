/*
 * Runs external tools on received media and reports the result through the Finished event,
 * together with the caller's FileInfo. Videos pass through a step machine: ffmpeg makes an MJPEG
 * AVI, a PHP glitch script alters it, and ffmpeg turns it into FLV. Each stage is started from
 * proc_Exited of the previous one via Convertme. If the FLV stage fails, the unglitched AVI is
 * restored and the chain retries with a milder script, then without glitching. Images run the
 * glitch script once and finish on its exit.
 */
namespace WELVINEX
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Created is what con_Finished in BlueTooth uses to tell success from failure; ExitCode and
    /// Stdout carry the exit code and a short status text.
    /// </summary>
    public class ConvertFinishedEventArgs : EventArgs
    {
        private int exitCode;
        private string stdout;
        private bool created;

        //sets and gets
        public bool Created
        {
            get { return this.created; }
            set { this.created = value; }
        }

        public string Stdout
        {
            get { return this.stdout; }
            set { this.stdout = value; }
        }

        public int ExitCode
        {
            get { return this.exitCode; }
            set { this.exitCode = value; }
        }

        public ConvertFinishedEventArgs(int exitcode, string stdout, bool created)
        {
            this.ExitCode = exitcode;
            this.Stdout = stdout;
            this.created = created;
        }
    }

    public class Converter
    {
        private bool realFinish;
        /// <summary>
        /// Runs the first ffmpeg stage; its ExitCode is the one reported when the chain succeeds.
        /// </summary>
        private Process proc;
        private Process proc1;
        private Process proc2;
        /// <summary>
        /// 2 runs glitch_nsa.php, 1 runs glitch_nsa_safe.php, and 0 skips glitching. It drops by
        /// one after each failed FLV stage.
        /// </summary>
        private int glitchLevel = 2;

        public delegate void ProcessFinishedEventHandler(object sender, ConvertFinishedEventArgs e, FileInfo fi);
        public event ProcessFinishedEventHandler Finished;
        bool created;

        private string outputFilename;
        private FileInfo fi;
        private string originalFilePath;
        /// <summary>
        /// 1 while the AVI conversion runs, 2 while the glitch script runs, 3 while the FLV
        /// conversion runs. proc_Exited reads it to pick the next action; for images it is never
        /// set and stays 0.
        /// </summary>
        private int step;
        private bool isImage;

        /// <summary>
        /// proc is only started by VideoConvert; proc1 and proc2 are created fresh for each stage
        /// that needs them.
        /// </summary>
        public Converter()
        {
            //konvertor pro videa
            this.proc = new Process();
            this.proc.Exited += new EventHandler(this.proc_Exited);
            this.proc.OutputDataReceived += new DataReceivedEventHandler(this.proc_OutputDataReceived);
            this.proc.ErrorDataReceived += new DataReceivedEventHandler(this.proc_ErrorDataReceived);
        }

        /// <summary>
        /// Shared Exited handler for all three processes; sender is the process that just ended,
        /// and its exit code decides between advancing and failing.
        /// </summary>
        private void proc_Exited(object sender, EventArgs e)
        {
            if (((Process)sender).ExitCode == 0)
            {
                // je to ok
                if (this.step == 1)
                {
                    // kopiruju puvodni soubor pro pripad oublemu
                    try
                    {
                        // Backs up the unglitched AVI before the glitch stage, so a failed FLV
                        // stage can restore it. File.Copy throws IOException if the backup already
                        // exists, and that is logged.
                        File.Copy(outputFilename, outputFilename + ".original");
                    }
                    catch (System.IO.IOException ex)
                    {
                        Logging.LogError("CONV", ex.Message);
                    }
                }
                // Starts the next stage according to step.
                this.Convertme();
            }
            else
            {
                // Only a failed FLV stage is retried. A failure of the first ffmpeg run (step 1)
                // or of the glitch script (step 2) ends in cleanup and a failed result.
                if (step == 3)
                {
                    // vratime konverzi o jeden krok zpet
                    try
                    {
                        if (File.Exists(outputFilename)) File.Delete(outputFilename);
                        if (File.Exists(outputFilename + ".avi")) File.Delete(outputFilename + ".avi");
                        // Puts the unglitched backup back at outputFilename, so the retry starts
                        // from clean input.
                        File.Copy(outputFilename + ".original", outputFilename);
                    }
                    catch (System.IO.IOException ex)
                    {
                        Logging.LogError("CONV", ex.Message);
                    }

                    // Trace: at level 2, retry with the safe script and then FLV; at level 1, go
                    // straight to FLV from the restored AVI; at level 0, give up. That allows at
                    // most three FLV attempts.
                    if (glitchLevel == 2)
                    {
                        Logging.LogWarning("CONV", "Conversion failed - trying less drastic glitch");
                        this.glitchLevel--;
                        this.step = 1; // pujdu glitchovat s nizsimi parametry
                        this.Convertme();
                    }
                    else if (glitchLevel == 1)
                    {
                        Logging.LogWarning("CONV", "Conversion failed - trying without glitching");
                        this.glitchLevel--;
                        this.step = 2; // proste se nepokousim o glitchovani
                        this.Convertme();
                    }
                    else
                    {
                        // mazem data
                        Logging.LogError("CONV", "Conversion failed - sorry");
                        CleanFiles();
                        // Created is false, so the receiver tags the file "???".
                        this.Finished.Invoke(this, new ConvertFinishedEventArgs(((Process)sender).ExitCode, "failed", false), fi);
                    }
                }
                else
                {
                    // mazem data
                    CleanFiles();
                    Logging.LogError("CONV", "Conversion failed");
                    this.Finished.Invoke(this, new ConvertFinishedEventArgs(((Process)sender).ExitCode, "failed", false), fi);
                }
            }
        }

        /// <summary>
        /// Removes intermediate files; an IOException during deletion is logged and not thrown.
        /// </summary>
        void CleanFiles()
        {
            // vycistit pracovni soubory
            try
            {
                if (File.Exists(outputFilename)) File.Delete(originalFilePath);
                if (File.Exists(outputFilename + ".avi")) File.Delete(outputFilename + ".avi");
                if (File.Exists(outputFilename + ".original")) File.Delete(outputFilename + ".original");
            }
            catch (System.IO.IOException ex)
            {
                Logging.LogError("CONV", ex.Message);
            }
        }

        /// <summary>
        /// Output is redirected and read asynchronously so the tools do not stall on full pipe
        /// buffers; the lines themselves are discarded.
        /// </summary>
        private void proc_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
        }

        private void proc_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
        }

        //================================================
        // metody pro videa
        //================================================       
        public void VideoConvert(string filename, string outputfilename, FileInfo fi)
        {
            // Renames the caller's FileInfo to the final form, e.g. "clip.3gp" becomes Filename
            // "clip.3gp.flv" with Extension "flv", matching the output path BlueTooth passes in.
            this.step = 1;
            this.fi = fi;
            this.fi.Extension = "flv";
            this.fi.Filename += ".flv";
            this.outputFilename = outputfilename;
            originalFilePath = filename;

            this.proc.StartInfo.FileName = "ffmpeg.exe";
            // Resamples audio to 44100 Hz, writes an AVI container with MJPEG video, and
            // overwrites the output (-y).
            this.proc.StartInfo.Arguments = "-i \"" + filename + "\" -ar 44100 -f avi -vcodec mjpeg -y \"" + outputfilename + "\"";
            this.proc.StartInfo.UseShellExecute = false;
            this.proc.StartInfo.RedirectStandardOutput = true;
            this.proc.StartInfo.RedirectStandardError = true;
            this.proc.StartInfo.CreateNoWindow = true;
            // Without EnableRaisingEvents the Exited event never fires, and the step chain would
            // stall.
            this.proc.EnableRaisingEvents = true;
            this.proc.Start();
            // Setting PriorityClass on a process that has already ended throws
            // InvalidOperationException, which is caught and logged instead.
            try
            {
                this.proc.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
                this.proc.BeginOutputReadLine();
                this.proc.BeginErrorReadLine();
            }
            catch (InvalidOperationException)
            {
                Logging.LogInfo("CONV", "Proces jiz zkoncil");
            }
        }


        //================================================
        // metody pro obrazky
        //================================================       
        public void ImageConvert(string filename, FileInfo fi)
        {
            // step is not set here, so on exit code 0 no backup is made and Convertme finishes at
            // once; a nonzero exit leads to cleanup and a failed result. The script receives
            // fi.Filename, not the filename path.
            this.isImage = true;
            this.fi = fi;
            originalFilePath = filename;
            proc1 = new Process();
            proc1.Exited += new EventHandler(proc_Exited);
            proc1.OutputDataReceived += new DataReceivedEventHandler(proc_OutputDataReceived);
            proc1.ErrorDataReceived += new DataReceivedEventHandler(proc_ErrorDataReceived);
            // Resolves to glitch\php.exe under the current working directory.
            proc1.StartInfo.FileName = Path.Combine(".", "glitch", "php.exe");
            // v nestesti existuje jeste mensi level glitche, kertej ale nekdy zpusobuje sprasene konverze..
            proc1.StartInfo.Arguments = " -q \"glitch\\glitch_nsa.php\" \"" + fi.Filename + "\"";
            proc1.StartInfo.UseShellExecute = false;
            proc1.StartInfo.RedirectStandardOutput = true;
            proc1.StartInfo.RedirectStandardError = true;
            proc1.StartInfo.CreateNoWindow = true;
            proc1.EnableRaisingEvents = true;
            proc1.Start();
            try
            {
                proc1.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
                proc1.BeginOutputReadLine();
                proc1.BeginErrorReadLine();
            }
            catch (InvalidOperationException)
            {
                Logging.LogInfo("CONV", "Proces jiz zkoncil");
            }
        }


        /// <summary>
        /// Called by proc_Exited after each successful stage. It starts the next stage according to
        /// step, or reports the final result.
        /// </summary>
        public void Convertme()
        {
            //prvni krok - glitch
            if (this.isImage)
            {
                // Images are done as soon as the glitch script exits with 0.
                this.Finished.Invoke(this, new ConvertFinishedEventArgs(0, "image convert ok...", true), fi);
            }
            else
            {
                if (step == 1)
                {
                    proc1 = new Process();
                    proc1.Exited += new EventHandler(proc_Exited);
                    proc1.OutputDataReceived += new DataReceivedEventHandler(proc_OutputDataReceived);
                    proc1.ErrorDataReceived += new DataReceivedEventHandler(proc_ErrorDataReceived);
                    proc1.StartInfo.FileName = Path.Combine(".", "glitch", "php.exe");
                    // v nestesti existuje jeste mensi level glitche, kertej ale nekdy zpusobuje sprasene konverze..
                    if (glitchLevel == 2)
                        proc1.StartInfo.Arguments = " -q \"glitch\\glitch_nsa.php\" \"" + fi.Filename + "\"";
                    else proc1.StartInfo.Arguments = " -q \"glitch\\glitch_nsa_safe.php\" \"" + fi.Filename + "\"";
                    proc1.StartInfo.UseShellExecute = false;
                    proc1.StartInfo.RedirectStandardOutput = true;
                    proc1.StartInfo.RedirectStandardError = true;
                    proc1.StartInfo.CreateNoWindow = true;
                    proc1.EnableRaisingEvents = true;
                    // step advances before Start, so an Exited event that fires right away already
                    // sees the new stage.
                    step = 2;
                    proc1.Start();
                    try
                    {
                        proc1.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
                        proc1.BeginOutputReadLine();
                        proc1.BeginErrorReadLine();
                    }
                    catch (InvalidOperationException)
                    {
                        Logging.LogInfo("CONV", "Proces jiz zkoncil");
                    }
                }
                //druhy krok - avi converting
                else if (step == 2)
                {
                    // Set before the copy and start for the same reason as in step 1.
                    step = 3;
                    // zaloha puvodniho
                    try
                    {
                        // The glitched file is copied to .avi to serve as ffmpeg's input, because
                        // the FLV is written back over outputFilename.
                        File.Copy(outputFilename, outputFilename + ".avi");
                    }
                    catch (System.IO.IOException ex)
                    {
                        Logging.LogError("CONV", ex.Message);
                    }
                    proc2 = new Process();
                    proc2.Exited += new EventHandler(this.proc_Exited);
                    proc2.OutputDataReceived += new DataReceivedEventHandler(this.proc_OutputDataReceived);
                    proc2.ErrorDataReceived += new DataReceivedEventHandler(this.proc_ErrorDataReceived);
                    proc2.StartInfo.FileName = "ffmpeg.exe";
                    // FLV with MP3 audio at 44100 Hz, 4:3 aspect and -ab 64, overwriting
                    // outputFilename.
                    proc2.StartInfo.Arguments = "-i \"" + outputFilename + ".avi\" -f flv -acodec mp3 -ar 44100 -aspect 4:3 -ab 64 -y \"" + outputFilename + "\"";
                    proc2.StartInfo.UseShellExecute = false;
                    proc2.StartInfo.RedirectStandardOutput = true;
                    proc2.StartInfo.RedirectStandardError = true;
                    proc2.StartInfo.CreateNoWindow = true;
                    proc2.EnableRaisingEvents = true;
                    proc2.Start();
                    try
                    {
                        proc2.PriorityClass = System.Diagnostics.ProcessPriorityClass.BelowNormal;
                        proc2.BeginOutputReadLine();
                        proc2.BeginErrorReadLine();
                    }
                    catch (InvalidOperationException)
                    {
                        Logging.LogInfo("CONV", "Proces jiz zkoncil");
                    }
                }
                //konec - odesilam dal
                else
                {
                    // smazat nepotrebne soubory..
                    CleanFiles();
                    // Success is judged by whether outputFilename exists after cleanup; the exit
                    // code comes from the first ffmpeg process.
                    this.Finished.Invoke(this,
                                    new ConvertFinishedEventArgs(this.proc.ExitCode, "done",
                                                                    File.Exists(outputFilename)), fi);
                }
            }
        }
    }
}
