// Remplace Emgu CV : pont extern "C" vers l'OpenCV de Debian.
// Les pixels restent dans les tableaux managés (lignes contiguës, comme un Mat).
#include <cstring>
#include <opencv2/imgcodecs.hpp>
#include <opencv2/imgproc.hpp>
#include <opencv2/objdetect.hpp>

using namespace cv;

extern "C" {

Mat* cvs_imread(const char* file, int flags, int* w, int* h)
{
    Mat* m = new Mat(imread(file, flags));
    if (m->empty()) { delete m; return 0; }
    *w = m->cols; *h = m->rows;
    return m;
}

void cvs_take(Mat* m, int type, uchar* dst)
{
    m->convertTo(Mat(m->rows, m->cols, type, dst), CV_MAT_DEPTH(type));
    delete m;
}

void cvs_resize(uchar* src, int w, int h, int type, uchar* dst, int dw, int dh, int interp)
{
    resize(Mat(h, w, type, src), Mat(dh, dw, type, dst), Size(dw, dh), 0, 0, interp);
}

void cvs_convert(uchar* src, int w, int h, int type, uchar* dst, int dtype)
{
    Mat s(h, w, type, src), t = s;
    if (CV_MAT_CN(type) != CV_MAT_CN(dtype))
        cvtColor(s, t, CV_MAT_CN(dtype) == 1 ? COLOR_BGR2GRAY : COLOR_GRAY2BGR);
    t.convertTo(Mat(h, w, dtype, dst), CV_MAT_DEPTH(dtype));
}

CascadeClassifier* cvs_cascade(const char* file)
{
    CascadeClassifier* c = new CascadeClassifier();
    if (!c->load(file)) { delete c; return 0; }
    return c;
}

// Rend le nombre de faces, et en écrit au plus max dans rects (x, y, largeur, hauteur).
int cvs_detect(CascadeClassifier* c, uchar* src, int w, int h, int type, int channel,
               double scale, int neighbors, int flags, int minW, int minH, int* rects, int max)
{
    Mat s(h, w, type, src), g = s;
    if (s.channels() > 1) extractChannel(s, g, channel);
    std::vector<Rect> found;
    c->detectMultiScale(g, found, scale, neighbors, flags, Size(minW, minH));
    for (int i = 0; i < (int)found.size() && i < max; i++)
    {
        rects[4 * i] = found[i].x; rects[4 * i + 1] = found[i].y;
        rects[4 * i + 2] = found[i].width; rects[4 * i + 3] = found[i].height;
    }
    return (int)found.size();
}

void cvs_rectangle(uchar* src, int w, int h, int type, int x, int y, int rw, int rh, double* color, int thickness)
{
    Mat s(h, w, type, src);
    rectangle(s, Rect(x, y, rw, rh), Scalar(color[0], color[1], color[2], color[3]), thickness);
}

void cvs_text(uchar* src, int w, int h, int type, const char* text, int x, int y, int font, double scale, double* color)
{
    Mat s(h, w, type, src);
    putText(s, text, Point(x, y), font, scale, Scalar(color[0], color[1], color[2], color[3]));
}

void cvs_match(uchar* src, int w, int h, int type, uchar* tpl, int tw, int th, uchar* dst, int method)
{
    matchTemplate(Mat(h, w, type, src), Mat(th, tw, type, tpl), Mat(h - th + 1, w - tw + 1, CV_32F, dst), method);
}

// values : min puis max ; places : x, y du min puis du max.
void cvs_minmax(uchar* src, int w, int h, int type, int channel, double* values, int* places)
{
    Mat s(h, w, type, src), c = s;
    if (s.channels() > 1) extractChannel(s, c, channel);
    Point lo, hi;
    minMaxLoc(c, &values[0], &values[1], &lo, &hi);
    places[0] = lo.x; places[1] = lo.y; places[2] = hi.x; places[3] = hi.y;
}

}
